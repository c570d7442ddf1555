/*
 * One enemy formation row: an enemy id and its x, y place under a battle type and parent id.
 */
namespace RenneVo.Data
{
    public class CTEnemyGroupForm
    {
        public CTEnemyGroupForm()
        {}

        public int id{get;set;}
        public int battle_type{get;set;}
        public int parent_id{get;set;}
        public int enemy_id{get;set;}
        public int x{get;set;}
        public int y{get;set;}
    }
}
