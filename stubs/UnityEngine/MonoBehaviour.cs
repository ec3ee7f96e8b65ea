// Stand-in for Unity 4's MonoBehaviour and coroutines: started by IEnumerator or by method name,
// stopped by name or with the object; `yield return null`, WaitForSeconds (scaled time), a nested
// IEnumerator or Coroutine, and a WWW request.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float _seconds;
		public WaitForSeconds(float seconds) { _seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour _owner;
		internal string _methodName;
		internal readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
		internal float _waitLeft;
		internal object _waitFor;
		internal bool _done;
		internal int _startFrame;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool _awoken, _started;
		public bool useGUILayout { get; set; }

		public Coroutine StartCoroutine(IEnumerator routine) { return Player.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = Player.CallForEnumerator(this, methodName, value);
			// Unity only logs that a missing coroutine couldn't be started.
			return routine == null ? null : Player.StartCoroutine(this, routine, methodName);
		}
		public void StopCoroutine(string methodName) { Player.StopCoroutines(this, methodName); }
		public void StopAllCoroutines() { Player.StopCoroutines(this, null); }

	}
}
