/*
 * Empty DataTable subclass with no members beyond those it inherits.
 */
namespace Phal.Model
{
    using System.Data;

    public class UthiTable : DataTable
    {
    }
}
