namespace BrinoLor.BimCore.Enums;

public enum ParameterSource
{
    Instance
}
