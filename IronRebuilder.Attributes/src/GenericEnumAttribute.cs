/*
 * Declares an empty marker attribute that may be placed only on generic parameters.
 */
namespace IronRebuilder.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.GenericParameter, Inherited = true)]
    public class GenericEnumAttribute : Attribute
    {
        public GenericEnumAttribute()
        {
        }
    }
}
