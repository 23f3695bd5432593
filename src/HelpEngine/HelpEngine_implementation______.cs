/*
 * Declares an empty class that carries only its marker attribute.
 */
using System;
using SettingsData;
using LocaleData;
using PABCSystem;

namespace HelpEngine_implementation______
{
[HelpEngineImplementationAttribute]
public class HelpEngine_implementation______
{
}

public class HelpEngineImplementationAttribute:Attribute {}
}
