// What the job's print-data window offers: edit the text, print the job's data, or both.
namespace Ccs
{
	public enum PrintJobDataOption { EDIT_TEXT, PRINT_JOB_DATA, EDIT_AND_PRINT_JOB_DATA }
}
