/*
 * Runs its subcommands in order and stops at the first failure.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.Utils.Commands
{
	public class BatchCommand : Command
	{
		public List<Command> Commands { get; }

		public BatchCommand(bool silent = false) : base(silent)
		{
			Commands = new List<Command>();
		}

		public BatchCommand(IEnumerable<Command> subcommands, bool silent = false) : base(silent)
		{
			Commands = new List<Command>(subcommands);
		}

		public BatchCommand(params Command[] subcommands) : this(subcommands, false) { }

		public BatchCommand(bool silent, params Command[] subcommands) : this(subcommands, silent) { }

		protected override bool ExecuteCore()
		{
			var i = 0;
			for (; i < Commands.Count; ++i)
				if (Commands[i].Execute() == Result.Fail)
					break;

			// The batch succeeds only if the loop got past every subcommand. With three commands
			// and the second failing, i stops at 1 and the batch fails. An empty list succeeds.
			return i >= Commands.Count;
		}
	}
}
