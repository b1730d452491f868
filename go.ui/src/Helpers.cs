namespace go {

	/// <summary>Shared helpers (imported with `using static go.Helpers`; no member is used yet).</summary>
	public static class Helpers { }
}
