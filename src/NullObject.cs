namespace Beam
{
	/// <summary>
	/// Base of the null objects: one shared instance per type, made on first use.
	/// </summary>
	public abstract class NullObject<T> where T : new()
	{
		public static T Instance { get; } = new T();
	}
}
