/*
 * Gives each subclass T a single static instance. The first Awake claims it and calls Init, or
 * else the getter finds one in the scene on demand; quitting clears it.
 */
using UnityEngine;

public abstract class MonoSingleton <T> : MonoBehaviour
	where T : MonoSingleton<T>	//★つまり、「MonoSingleton<T>クラスはT型のクラスじゃないといけませんよ」ってこと。T型の指定(where)を先にしないとだめです。
{
	private static T m_Instance;

	public static T instance
	{
		get
		{
			if(m_Instance == null)
			{
				m_Instance = FindObjectOfType(typeof(T)) as T;
				// Null when no T exists in the scene; the error is logged and null is returned.
				if(m_Instance == null)
				{
					Debug.LogError("No instance of " + typeof(T).ToString());
				}
				else
				{
					m_Instance.Init();
				}
			}

			return m_Instance;
		}
	}

	void Awake ()
    {
		if ( m_Instance == null )
        {
			m_Instance = this as T;
			m_Instance.Init();
		}
	}

    /// <summary>
    /// Initialize instance.
    /// Override in child class if necessary.
    /// </summary>
	public virtual void Init()
    {
	}

    private void OnApplicationQuit()
    {
        m_Instance = null;
    }
}
