/*
 * Accepts commands or plain actions for a processor to execute.
 */
using System;

namespace Kernel.dotnet.Utils.Commands
{
	public interface ICommandProcessor
	{
		void ProcessCommand(Command command);
		void ProcessAction(Action executionAction);
	}
}
