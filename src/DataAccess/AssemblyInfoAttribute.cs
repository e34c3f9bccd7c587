/*
 * Defines an internal attribute whose constructor takes a string but stores nothing.
 */
using System;

namespace DataAccess
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str) { }
    }
}
