/*
 * Declares part of a partial table item class with an empty constructor.
 */
namespace RenneVo.Data
{
    public partial class TableItem
    {
        /// <summary>
        /// The empty body adds no setup beyond any field initializers.
        /// </summary>
        public TableItem()
        {

        }
    }
}
