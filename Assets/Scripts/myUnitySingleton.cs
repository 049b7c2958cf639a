/*
 * Keeps one copy of this component's GameObject across scene loads. The first copy to wake takes
 * the static slot and survives loads, and any later copy destroys its own GameObject.
 */
using System;
using UnityEngine;


[Serializable]
public class myUnitySingleton : MonoBehaviour
{
    [global::System.NonSerialized]
    private static myUnitySingleton instance;
    public myUnitySingleton()
    {
    }

    public static myUnitySingleton GetInstance()
    {
        // This is null until a copy has run Awake.
        return instance;
    }

    public virtual void Awake()
    {
        if (instance != null && instance != this)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
        else
        {
            instance = this;
            UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
