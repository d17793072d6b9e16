using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.ValidationErrors;

namespace Client
{
    /// <summary>
    /// Презентер журнала: поиск по условию панели поиска и обновление строк журнала,
    /// когда карточка сохранена или удалена в другом месте программы.
    /// </summary>
    public abstract class JournalPresenter<TView> : Presenter<TView>
        where TView : class, IJournalView
    {
        /// <summary>
        /// Условие последнего поиска (null - поиска еще не было)
        /// </summary>
        protected LogicalOperation _searchCondition;

        /// <summary>
        /// Запускает загрузку журнала по условию панели поиска
        /// </summary>
        protected void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            _searchCondition = args.Condition;
            TypedView.ShowProgress = true;
            RunAsyncLoad(args.Condition);
        }

        /// <summary>
        /// Строка журнала для карточки, если она подходит под условие поиска; иначе null
        /// </summary>
        protected virtual Entity GetEntityView(Entity entity)
        {
            return null;
        }

        /// <summary>
        /// Записи справочника, прочитанные со службы мимо кэша
        /// </summary>
        protected List<T> GetDirectory<T>(ICondition condition)
            where T : Directory
        {
            Directory<T>.ClearCache();
            return Directory<T>.Get(Proxy.Instance, condition);
        }

        /// <summary>
        /// Добавляет, заменяет или убирает строку журнала для карточки типа EntityType
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            if (_searchCondition == null || entity == null || EntityType == null || !EntityType.IsInstanceOfType(entity))
                return;
            BindingSource rows = TypedView.Journal.JournalBindingSource;
            int position = -1;
            for (int i = 0; i < rows.Count; i++)
            {
                if (Equals(((Entity)rows[i]).Identifier, entity.Identifier))
                {
                    position = i;
                    break;
                }
            }
            Entity view = action == EntityAction.DELETE ? null : GetEntityView(entity);
            if (view == null && position != -1)
                rows.RemoveAt(position);
            else if (view != null && position == -1)
                rows.Add(view);
            else if (view != null)
                rows.List[position] = view;
            rows.ResetBindings(false);
        }
    }
}
