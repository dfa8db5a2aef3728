// Stand-in for UnityScript's dynamic Array (UnityScript.Lang.Array), which the C# scripts borrow:
// a list of any items that grows when written past its end.
using System.Collections.Generic;

namespace UnityScript.Lang {

public class Array {
	readonly List<object> items = new List<object>();

	public Array (params object[] items) {
		this.items.AddRange(items);
	}

	public object this[int index] {
		get { return items[index]; }
		set {
			while (items.Count <= index) items.Add(null);
			items[index] = value;
		}
	}

	public override string ToString () {
		return string.Join(",", items);
	}
}
}
