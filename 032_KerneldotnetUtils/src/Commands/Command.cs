/*
 * Runs a command once and tracks its progress in Status. Execute moves Status from Initialized to
 * FistExecuting and calls FirstExecuteCore, which by default calls ExecuteCore to invoke the
 * optional action. Status then ends as Executed or Failed. Subclasses override either core method
 * and return false to fail.
 */
using System;

namespace Kernel.dotnet.Utils.Commands
{
	public class Command
	{
		public enum Result { Success, Abort, Fail };

		public enum State { Initialized, FistExecuting, FurtherExecuting, Executed, Failed };

		public State Status { get; protected set; }
		public bool IsSilent { get; }

		public event Action AfterExecUnexec = null;

		public Command(bool pIsSilent, Action pExectuionAction = null)
		{
			IsSilent = pIsSilent;
			this.ExecutionAction = pExectuionAction;
		}

		public Command(Action pExectuionAction) : this(false, pExectuionAction) { }

		public Command() : this(false, null) { }

		private readonly Action ExecutionAction;

		public virtual Result Execute()
		{
			bool success;
			// Any Status other than Initialized throws, so a command runs only once, even after it
			// fails.
			if (Status == State.Initialized)
			{
				Status = State.FistExecuting;
				success = FirstExecuteCore();
			}
			else
				throw new Exception("Command has been already executed, or command is failed!");

			return success ? Success() : Fail();
		}

		protected virtual bool FirstExecuteCore()
		{
			return ExecuteCore();
		}

		protected virtual bool ExecuteCore()
		{
			if (ExecutionAction != null)
				ExecutionAction.Invoke();
			return true;
		}

		/// <summary>
		/// AfterExecUnexec is raised only on success, after Status has been set.
		/// </summary>
		protected Result Success()
		{
			Status = State.Executed;
			if (AfterExecUnexec != null)
				AfterExecUnexec();
			return Result.Success;
		}

		protected Result Fail()
		{
			Status = State.Failed;
			return Result.Fail;
		}
	}
}
