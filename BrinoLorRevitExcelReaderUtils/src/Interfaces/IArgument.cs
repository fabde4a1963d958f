namespace BrinoLor.Revit.ExcelReader.Utils.Interfaces
{
	public interface IArgument<out T>
	{
		T Value { get; }
	}
}
