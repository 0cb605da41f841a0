// Stand-in for the Unity engine: game objects, components, transforms, animations and coroutines.
// Unity is not on this machine; Engine.cs runs the frames. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        /// <summary>Removes a game object and its children, or a component, at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy =>
            active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>The first active object of that name in the scene.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Finds the IEnumerator method of that name and runs it to its first yield.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            var method = Engine.Method(GetType(), methodName, Type.EmptyTypes);
            var routine = new Coroutine { owner = this, steps = (IEnumerator)method.Invoke(this, null) };
            Engine.routines.Add(routine);
            routine.Step();
            return routine;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator steps;
        internal float resumeAt;
        internal int yieldedFrame;
        internal bool done;

        /// <summary>Runs to the next yield; an error ends the coroutine and is logged, as in Unity.</summary>
        internal void Step()
        {
            try
            {
                done = !steps.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e.GetType().Name + " in coroutine of " + owner.GetType().Name + ": " + e.Message);
                done = true;
            }
            if (done)
            {
                return;
            }
            yieldedFrame = Engine.frameCount;
            resumeAt = Time.time + (steps.Current is WaitForSeconds wait ? wait.seconds : 0);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>World position and rotation; moving a parent does not move its children.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;
        public readonly List<Transform> children = new List<Transform>();

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        /// <summary>A direct child of that name, active or not.</summary>
        public Transform FindChild(string childName) => children.FirstOrDefault(c => c.name == childName);
    }

    /// <summary>Remembers the clip that Play or CrossFade last started; nothing is drawn.</summary>
    public class Animation : Behaviour
    {
        public string clip = "";

        public bool Play(string animation)
        {
            clip = animation;
            return true;
        }

        public void CrossFade(string animation, float fadeLength = 0.3f)
        {
            clip = animation;
        }

        public bool IsPlaying(string animation) => clip == animation;
    }
}
