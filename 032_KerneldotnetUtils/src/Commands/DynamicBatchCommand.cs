/*
 * Builds its subcommand list while it runs. On first execution it calls the supplied action with
 * itself as the processor, and each command or action passed back is executed at once and appended
 * to Commands. Processing outside that call throws, because Status is then no longer
 * FistExecuting.
 */
using System;

namespace Kernel.dotnet.Utils.Commands
{
	/// <summary>
	/// Allows you to dynamically add commands and actions in the first execution.
	/// </summary>
	public class DynamicBatchCommand : BatchCommand, ICommandProcessor
	{
		public DynamicBatchCommand() : base(false) { }

		public DynamicBatchCommand(bool silent) : base(silent) { }

		public DynamicBatchCommand(Action<ICommandProcessor> firstExectuionAction, bool silent = false) : base(silent)
		{
			FirstExecutionAction = firstExectuionAction;
		}

		private Action<ICommandProcessor> FirstExecutionAction;

		protected override bool FirstExecuteCore()
		{
			if (FirstExecutionAction != null)
				FirstExecutionAction(this);

			return true;
		}

		#region ICommandProcessor interface implementation

		public void ProcessCommand(Command command)
		{
			if (Status != State.FistExecuting)
				throw new Exception(":(");

			// The subcommand's result is not checked, and the subcommand is recorded either way.
			command.Execute();
			Commands.Add(command);
		}

		public void ProcessAction(Action executionAction)
		{
			if (Status != State.FistExecuting)
				throw new Exception(":(");

			var command = new Command(executionAction);
			command.Execute();
			Commands.Add(command);
		}
		#endregion
	}
}
