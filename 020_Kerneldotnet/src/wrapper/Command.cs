/*
 * Wraps a native construction command and picks the matching subclass for its type. Type reads the
 * command type through Module1.vag and casts it to CommandType. CreateFromHCommand compares that
 * type with nine known values and constructs the matching wrapper, falling back to a plain
 * Command.
 */
using Kernel.dotnet;
using System;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 50, DefaultLabel = "Command")]
	public partial class Command : NativeCommand
	{
		public unsafe Command(H_ConstructionCommand* t) : base(t) { }
		[ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
		public unsafe CommandType Type
		{
			get
			{
				ConstructionCommandType result = Module1.vag(pointer);
				GC.KeepAlive(this);
				return (CommandType)result;
			}
		}

		public unsafe static Command CreateFromHCommand(H_ConstructionCommand* command)
		{
			// Module1.vag is called again for each test, so a construction macro command goes
			// through nine calls before it matches.
			if (Module1.vag(command) == ConstructionCommandType.CST_SPECIAL_PIECE_ARTICLE)
			{
				return new CommandSpecialPieceArticle(command);
			}
			if (Module1.vag(command) == ConstructionCommandType.CST_PIECE_ARTICLE)
			{
				return new CommandPieceArticle(command);
			}
			if (Module1.vag(command) == ConstructionCommandType.CST_LENGTH_ARTICLE)
			{
				return new CommandLengthArticle(command);
			}
			if (Module1.vag(command) == ConstructionCommandType.CST_GLASS_PANE)
			{
				return new CommandGlassPane(command);
			}
			if (Module1.vag(command) == ConstructionCommandType.CST_CALCULATION)
			{
				return new CommandCalculation(command);
			}
			if (Module1.vag(command) == ConstructionCommandType.CST_CONDITION)
			{
				return new CommandCondition(command);
			}
			if (Module1.vag(command) == ConstructionCommandType.CST_CODE_EXPRESSION)
			{
				// The last three branches reinterpret the same address as a more specific native
				// type, because those constructors take that type rather than
				// H_ConstructionCommand.
				return new CommandCodeExpression((H_ConstructionDefinitionDoubleTypeId*)(void*)command);
			}
			if (Module1.vag(command) == ConstructionCommandType.CST_CONSTRUCTION_ARTICLE)
			{
				return new CommandConstructionArticle((H_ConstructionDefinitionConstructionArticle*)(void*)command);
			}
			if (Module1.vag(command) == ConstructionCommandType.CST_CONSTRUCTION_MACRO)
			{
				return new CommandConstructionMacro((H_ConstructionMacro*)(void*)command);
			}
			// Any type not listed above, including unknown values, gets the base wrapper, so the
			// result is never null.
			return new Command(command);
		}

		/// <summary>
		/// Empty here; subclasses can override it to release the wrappers they hold.
		/// </summary>
		public virtual void ReleaseComponents()
		{
		}
	}
}
