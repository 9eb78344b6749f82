/// <summary>
/// Tags Entitas components as belonging to the Requests context.
/// </summary>
public sealed class RequestsAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute
{
	public RequestsAttribute() : base("Requests") {}
}
