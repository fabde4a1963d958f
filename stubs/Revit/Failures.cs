// Stand-in for Autodesk Revit's API (RevitAPI.dll): failure handling in a transaction, only the
// members that this add-in calls. A caller builds the failures that a transaction raised.
namespace Autodesk.Revit.DB;

public enum FailureProcessingResult
{
    Continue,
    ProceedWithCommit,
    ProceedWithRollBack,
    WaitForUserInput
}

public enum FailureResolutionType
{
    Invalid,
    Default,
    DeleteElements,
    FixElements
}

public interface IFailuresPreprocessor
{
    FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
}

public class FailureDefinitionId
{
    public FailureDefinitionId(Guid guid) { Guid = guid; }
    public Guid Guid { get; }
    public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a?.Guid == b?.Guid;
    public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    public override bool Equals(object obj) => this == obj as FailureDefinitionId;
    public override int GetHashCode() => Guid.GetHashCode();
}

public static class BuiltInFailures
{
    public static class FamilyFailures
    {
        public static FailureDefinitionId CannotMakeTypeCB { get; } = new(new Guid("1f9fe3e5-1c4c-4ad0-9a6b-2b1d1f0d1a01"));
    }
}

public class FailureMessageAccessor
{
    private readonly FailureDefinitionId _id;

    public FailureMessageAccessor(FailureDefinitionId id) { _id = id; }

    /// <summary>The resolutions already tried on this failure.</summary>
    public List<FailureResolutionType> AttemptedResolutionTypes { get; } = new();

    public FailureDefinitionId GetFailureDefinitionId() => _id;
}

public class FailuresAccessor
{
    private readonly string _transactionName;
    private readonly IList<FailureMessageAccessor> _messages;

    public FailuresAccessor(string transactionName, IList<FailureMessageAccessor> messages)
    {
        _transactionName = transactionName;
        _messages = messages;
    }

    public IList<FailureMessageAccessor> GetFailureMessages() => _messages;
    public string GetTransactionName() => _transactionName;
    public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.AttemptedResolutionTypes;
}
