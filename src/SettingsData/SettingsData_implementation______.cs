using System;

namespace SettingsData_implementation______
{
[SettingsImplementationAttribute]
public class SettingsData_implementation______
{
}

public class SettingsImplementationAttribute:Attribute {}
}
