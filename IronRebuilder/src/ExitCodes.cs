/*
 * Process exit codes, with values 0, 1 and 2 in declared order.
 */
namespace IronRebuilder;

public enum ExitCodes
{
    Sucess,
    Fail,
    InvalidArgument
}
