/*
 * Declares an empty class that carries only its marker attribute.
 */
using System;

namespace SettingsData_implementation______
{
[SettingsDataImplementationAttribute]
public class SettingsData_implementation______
{
}

public class SettingsDataImplementationAttribute:Attribute {}
}
