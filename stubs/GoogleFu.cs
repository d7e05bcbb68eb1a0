// Replacement for the GoogleFu runtime's base types that its generated sheet classes build on.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu {

	public interface IGoogleFuRow { }

	public interface IGoogleFuDB { }

	public abstract class GoogleFuComponentBase : MonoBehaviour {
		public abstract void AddRowGeneric(List<string> input);
		public abstract void Clear();
	}
}
