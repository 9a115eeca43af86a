using System;

public static class EnumExtensions
{
    public static bool HasFlag(this Enum variable, Enum value) //Made extension method 'HasFlag' to support .NET 3.5
    {
        // check if from the same type.
        if (variable.GetType() != value.GetType())
        {
            throw new System.ArgumentException("The checked flag is not from the same type as the checked variable.");
        }

        Convert.ToUInt64(value); // just call it to check IConvertible is supported
        ulong valueBits = Convert.ToUInt64(value);
        ulong variableBits = Convert.ToUInt64(variable);

        // True only if every bit of value is also set in variable, so a zero flag always matches.
        return (variableBits & valueBits) == valueBits;
    }
}
