/// <summary>
/// The type of a property value (ParameterTypeID): 1 an integer, 2 a boolean, 3 a date; any other
/// type is text.
/// </summary>
public enum WF_PropertyType_Enum
{
    INTEGER = 1,
    BOOLEAN = 2,
    DATEADVANCED = 3
}
