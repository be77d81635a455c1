/*
 * Assembly-level attribute, allowed repeatedly, whose string constructor argument is accepted and
 * discarded.
 */
using System;

namespace vc.cppcli.attributes.i
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    { public CppInlineNamespaceAttribute(string s) { } }
}
