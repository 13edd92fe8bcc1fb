// Stand-in for StrangeIoC's command interface: a unit of work run when its signal is dispatched.
namespace strange.extensions.command.api
{
	/// <summary>
	/// A command: Execute runs it; Retain/Release hold and continue a sequence; Fail stops it.
	/// </summary>
	public interface ICommand
	{
		void Execute();
		void Retain();
		void Release();
		void Fail();
	}
}
