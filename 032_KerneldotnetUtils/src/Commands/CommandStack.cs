/*
 * Executes one command at a time and raises AfterExecution with the executed commands when they
 * succeed. The _state flag blocks reentry: executing another command through the same stack while
 * one is running throws. The finally block returns the stack to Idle even if a command throws.
 */
using System;
using System.Linq;

namespace Kernel.dotnet.Utils.Commands
{
	public class CommandStack : ICommandProcessor
	{
		public enum State { Idle, FirstExecution };

		public enum StateChangeTrigger { FirstExecution, Clear };

		public delegate void CommandStackDelegate(CommandStack commandStack, StateChangeTrigger trigger, Command[] commands);
		public event CommandStackDelegate AfterExecution = null;

		private State _state;

		public Command.Result Execute(Command cmd)
		{
			if (_state != State.Idle)
				throw new Exception("Command stack is already in an executing state!");

			Command[] commands = { cmd };

			if (!commands.Any())
				return Command.Result.Abort;

			_state = State.FirstExecution;

			try
			{
				Command.Result result = Command.Result.Success;

				foreach (Command c in commands)
				{
					result = c.Execute();
					if (result == Command.Result.Fail)
					{
						_state = State.Idle;
						return Command.Result.Fail;
					}
				}

				FireEvents(StateChangeTrigger.FirstExecution, commands);
				_state = State.Idle;

				return result;
			}
			finally
			{
				_state = State.Idle;
			}
		}

		private void FireEvents(StateChangeTrigger trigger, Command[] commands)
		{
			// Clear triggers are filtered out, so only first executions reach subscribers.
			if (trigger != StateChangeTrigger.Clear)
				AfterExecution?.Invoke(this, trigger, commands);
		}

		#region ICommandProcessor interface methods

		void ICommandProcessor.ProcessCommand(Command pCommand)
		{
			Execute(pCommand);
		}

		void ICommandProcessor.ProcessAction(Action pExecutionAction)
		{
			// Wraps the bare action in a Command so it follows the same single-execution path.
			Execute(new Command(pExecutionAction));
		}

		#endregion
	}
}
