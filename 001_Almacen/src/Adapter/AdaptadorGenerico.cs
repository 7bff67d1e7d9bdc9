/*
 * Generic adapter that passes an entity and its counterpart, both BaseItemNubbix types, straight
 * to DominioAdapterBase.
 */
using Rendara.XamarinAdapter;
using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Adapter
{
    public class AdaptadorGenerico<Entity, EF> : DominioAdapterBase<Entity, EF> where Entity : BaseItemNubbix where EF : BaseItemNubbix
    {
        public AdaptadorGenerico(Entity entity, EF ef): base(entity, ef)
        {
        }
    }
}
