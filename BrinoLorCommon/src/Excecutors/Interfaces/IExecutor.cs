namespace BrinoLor.Common.Excecutors.Interfaces;

/// <summary>
/// Runs work where the host allows it, such as Revit's API context; the host hands it in.
/// </summary>
public interface IExecutor<in T>
{
    void Execute(T work);
}
