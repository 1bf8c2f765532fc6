namespace JalraRo.Core.BL.EntityFrameworkCore.Attributes;

/// <summary>
/// Names the database table behind an entity class.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
public class DbTableAttribute : Attribute
{
    public DbTableAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
