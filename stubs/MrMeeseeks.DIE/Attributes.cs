// Stand-in for MrMeeseeks.DIE (not served): the configuration attributes that the generated container
// carries. They steer the source generator only; nothing reads them at run time.
using System;

namespace MrMeeseeks.DIE.Configuration.Attributes;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
public sealed class CreateFunctionAttribute : Attribute
{
    public CreateFunctionAttribute(Type type, string functionName) { }
    public CreateFunctionAttribute(Type type, string functionName, Type[] parameterTypes) { }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
public sealed class ImplementationChoiceAttribute : Attribute
{
    public ImplementationChoiceAttribute(Type type, Type implementationType) { }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
public sealed class ConstructorChoiceAttribute : Attribute
{
    public ConstructorChoiceAttribute(Type implementationType, params Type[] parameterTypes) { }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
public sealed class ContainerInstanceImplementationAggregationAttribute : Attribute
{
    public ContainerInstanceImplementationAggregationAttribute(params Type[] implementationTypes) { }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
public sealed class InitializedInstancesAttribute : Attribute
{
    public InitializedInstancesAttribute(params Type[] types) { }
}

[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public sealed class UserDefinedConstructorParametersInjectionAttribute : Attribute
{
    public UserDefinedConstructorParametersInjectionAttribute(Type implementationType) { }
}
