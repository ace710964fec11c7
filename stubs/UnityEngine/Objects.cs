// Stand-in for the engine's objects and components (see the README): own code, only the members
// the scripts call, with the engine's meaning. The renderer is not rebuilt: a Material keeps the
// values set on it, Shader and RenderTexture are blanks and Graphics.Blit draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public HideFlags hideFlags;

        // Copies the object with its components into the scene.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            if (!EngineHost.building) EngineHost.scene.Add(copy);
            return copy;
        }

        // Takes the object out of the scene at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) EngineHost.destroyed.Add(gameObject);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj is GameObject gameObject) EngineHost.scene.Remove(gameObject);
        }
    }

    public enum HideFlags { None, DontSave }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        // Made while a scene loads, the object is part of it; made before, it is an asset (a prefab).
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (EngineHost.building) EngineHost.scene.Add(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindWithTag(string tag) => EngineHost.scene.Find(o => o.activeSelf && o.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.scene.FindAll(o => o.activeSelf && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        // Turns in local space, by degrees.
        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => EngineHost.Resume(this, routine);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            EngineHost.Later(this, time, () => { EngineHost.Send(this, methodName); InvokeRepeating(methodName, repeatRate, repeatRate); });
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Mass 1, no gravity, no drag: a force changes the velocity over one step, the velocity moves
    // the body, and a kinematic body ignores forces.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;

        public Vector3 position { get => transform.position; set => transform.position = value; }

        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity = velocity + force * Time.deltaTime;
        }
    }

    // A sphere around the object's position.
    public class Collider : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        internal Collision(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class ParticleSystem : Component { }

    public class Mesh : Object
    {
        public Vector3[] vertices;
        public int[] triangles;
        public Vector2[] uv, uv2;
    }

    public class Shader : Object { }

    public class RenderTexture : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

        public Material(Shader shader) { }

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
        public Vector4 GetVector(string name) => vectors.GetValueOrDefault(name);
    }

    public static class Graphics
    {
        public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { }
    }

    public class ExecuteInEditModeAttribute : Attribute { }

    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}
