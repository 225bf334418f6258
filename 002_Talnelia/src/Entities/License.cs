using System.CodeDom.Compiler;

namespace Talnelia.Licensing.Entities
{
	// License
	[GeneratedCode("EF.Reverse.POCO.Generator", "2.19.1.0")]
	public class License
	{
	}

	// MachineActivation
	[GeneratedCode("EF.Reverse.POCO.Generator", "2.19.1.0")]
	public class MachineActivation
	{
	}
}
