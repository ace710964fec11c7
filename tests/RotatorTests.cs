using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RotatorTests
{
    [Fact]
    public void TumblesFifteenThirtyFortyFiveDegreesASecond()
    {
        GameObject rock = null;
        EngineHost.LoadScene(() => { rock = new GameObject("Rock"); rock.AddComponent<Rotator>(); });
        EngineHost.Frame();
        Quaternion turn = Quaternion.Euler(15 * 0.02f, 30 * 0.02f, 45 * 0.02f);
        Assert.Equal(turn.x, rock.transform.rotation.x, 5);
        Assert.Equal(turn.y, rock.transform.rotation.y, 5);
        Assert.Equal(turn.z, rock.transform.rotation.z, 5);
    }
}
