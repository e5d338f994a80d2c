/*
 * Attribute for methods; its constructor accepts a Type argument and does not store it.
 */
using System;

[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
  public MonoPInvokeCallbackAttribute(Type type) { }
}
