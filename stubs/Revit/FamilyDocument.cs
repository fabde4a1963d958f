// Stand-in for Autodesk Revit's API (RevitAPI.dll): family documents, their types and
// parameters, transactions, only the members that this add-in calls. Values live in memory;
// rolling back a transaction undoes nothing.
namespace Autodesk.Revit.DB;

public partial class Document
{
    public FamilyManager FamilyManager { get; } = new();
    public Family OwnerFamily { get; set; }

    public void Save()
    {
        if (IsClosed)
            throw new InvalidOperationException("The document is closed.");
    }

    public bool Close(bool saveModified)
    {
        IsClosed = true;
        return true;
    }
}

public class Definition
{
    public Definition(string name, BuiltInParameter builtInParameter = BuiltInParameter.INVALID)
    {
        Name = name;
        BuiltInParameter = builtInParameter;
    }

    public string Name { get; }
    public BuiltInParameter BuiltInParameter { get; }
}

public class FamilyParameter
{
    public FamilyParameter(Definition definition, StorageType storageType)
    {
        Definition = definition;
        StorageType = storageType;
    }

    public Definition Definition { get; }
    public StorageType StorageType { get; }
    public bool IsShared { get; set; }
    public Guid GUID { get; set; }
    public bool IsReadOnly { get; set; }
    public string Formula { get; set; }
}

public class FamilyType
{
    internal readonly Dictionary<FamilyParameter, object> Values = new();

    public FamilyType(string name) { Name = name; }

    public string Name { get; }
    public bool HasValue(FamilyParameter parameter) => Values.ContainsKey(parameter);
    public string AsString(FamilyParameter parameter) => Values.TryGetValue(parameter, out var v) ? v as string : null;
    public double? AsDouble(FamilyParameter parameter) => Values.TryGetValue(parameter, out var v) ? v as double? : null;
    public int? AsInteger(FamilyParameter parameter) => Values.TryGetValue(parameter, out var v) ? v as int? : null;
}

public class FamilyTypeSet : List<FamilyType>
{
    public int Size => Count;
}

/// <summary>A family's types and parameters; values are set on the current type.</summary>
public class FamilyManager
{
    public List<FamilyParameter> Parameters { get; } = new();
    public FamilyTypeSet Types { get; } = new();
    public FamilyType CurrentType { get; set; }

    /// <summary>A new type, current from then on, with the values of the type that was current.</summary>
    public FamilyType NewType(string typeName)
    {
        if (Types.Any(t => t.Name == typeName))
            throw new ArgumentException($"A type named {typeName} exists already.");
        var type = new FamilyType(typeName);
        if (CurrentType != null)
            foreach (var value in CurrentType.Values)
                type.Values[value.Key] = value.Value;
        Types.Add(type);
        return CurrentType = type;
    }

    public void DeleteCurrentType()
    {
        Types.Remove(CurrentType);
        CurrentType = Types.FirstOrDefault();
    }

    public void Set(FamilyParameter parameter, string value) => SetValue(parameter, StorageType.String, value);
    public void Set(FamilyParameter parameter, double value) => SetValue(parameter, StorageType.Double, value);
    public void Set(FamilyParameter parameter, int value) => SetValue(parameter, StorageType.Integer, value);

    private void SetValue(FamilyParameter parameter, StorageType storageType, object value)
    {
        if (CurrentType == null || parameter.StorageType != storageType || parameter.IsReadOnly || !string.IsNullOrEmpty(parameter.Formula))
            throw new InvalidOperationException($"The parameter {parameter.Definition.Name} can't take this value.");
        CurrentType.Values[parameter] = value;
    }
}

public class Parameter
{
    private string _value;

    public Parameter(Definition definition, StorageType storageType)
    {
        Definition = definition;
        StorageType = storageType;
    }

    public Definition Definition { get; }
    public StorageType StorageType { get; }
    public bool IsReadOnly { get; set; }
    public string AsString() => _value;

    public bool Set(string value)
    {
        if (IsReadOnly || StorageType != StorageType.String)
            throw new InvalidOperationException($"The parameter {Definition.Name} can't take this value.");
        _value = value;
        return true;
    }
}

public enum TransactionStatus
{
    Uninitialized,
    Started,
    RolledBack,
    Committed
}

public class SubTransaction : IDisposable
{
    private readonly Document _document;
    private TransactionStatus _status;

    public SubTransaction(Document document) { _document = document; }

    public TransactionStatus Start()
    {
        if (_document.IsClosed || _status == TransactionStatus.Started)
            throw new InvalidOperationException("The transaction can't start.");
        return _status = TransactionStatus.Started;
    }

    public TransactionStatus Commit() => End(TransactionStatus.Committed);
    public TransactionStatus RollBack() => End(TransactionStatus.RolledBack);
    public TransactionStatus GetStatus() => _status;

    public void Dispose()
    {
    }

    private TransactionStatus End(TransactionStatus status)
    {
        if (_status != TransactionStatus.Started)
            throw new InvalidOperationException("The transaction has not started.");
        return _status = status;
    }
}

public class Transaction : SubTransaction
{
    public Transaction(Document document) : base(document) { }

    public TransactionStatus Start(string name) => Start();
}
