/*
 * Entity Framework value-generator factory that ignores the property and type it is given and
 * returns a new RadixNewIdValueGenerator on every Create call.
 */
using JalraRo.BL.Base.Utils;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.ValueGeneration;
using Microsoft.Extensions.DependencyInjection;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace JalraRo.BL.EntityFrameworkCore;

public class RadixNewIdValueGeneratorFactory : ValueGeneratorFactory
{
    public RadixNewIdValueGeneratorFactory()
    {
    }
    public override ValueGenerator? Create(IProperty property, ITypeBase typeBase)
    {
        return new RadixNewIdValueGenerator();
    }
}
