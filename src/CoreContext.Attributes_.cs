/// <summary>
/// Tags Entitas components as belonging to the Core context.
/// </summary>
public sealed class CoreAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute
{
	public CoreAttribute() : base("Core") {}
}
