namespace JalraRo.Core.BL.EntityFrameworkCore.Attributes;

/// <summary>
/// Names the database sequence that gives the ids of an entity's table.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
public class SequenceNameAttribute : Attribute
{
    public SequenceNameAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
