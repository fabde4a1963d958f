/*
 * Holds one value set at construction, readable only through the interface.
 */
namespace BrinoLor.Revit.ExcelReader.Utils
{
	internal class Argument<T> : Interfaces.IArgument<T>
	{
		private T _value;

		public Argument(T value)
		{
			_value = value;
		}
		/// <summary>
		/// Explicit implementation, so reading needs an IArgument&lt;T&gt; reference.
		/// </summary>
		T Interfaces.IArgument<T>.Value => _value;
	}
}
