/*
 * Holds a member name, its Json2 getter delegate, and its type.
 */
using System;
using System.Web;
using System.Diagnostics.CodeAnalysis;
namespace Octopus.API.SDK
{
    internal class Getters
    {
        public string Name;
        public Json2.GenericGetter Getter;
        public Type propertyType;
    }
}
