/*
 * Drives the dialog that starts a purchase order. OnViewSet fills the budget and organization
 * lists, seeds an Order with defaults and binds it, and the view's Save event runs TypedView_Save.
 * Save first looks for a stored order with the same organization, half-year, year and budget,
 * which the user may reopen. Otherwise it seeds positions from a matching template that lists the
 * organization. The chosen order then opens in an OrderWorkItem tab and the editor closes, while a
 * declined or unmatched lookup returns early and leaves the editor open.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
    {
    class OrderEditorPresenter : Presenter<IOrderEditorView> 
        {
        protected override string GetCaption()
            {
            return "Создание заявки на закупку";
            }

        protected override void OnViewSet()
            {
            base.OnViewSet();

            // A preset Entity is kept; only an empty presenter gets a fresh Order tied to the
            // shared proxy.
            if(Entity == null)
                { Entity = new Order(Proxy.Instance); }

            TypedView.Save += TypedView_Save;

            //Source заявки
            TypedView.Budget.Properties.DisplayMember = "Value";
            // The budget editor shows each FinSource entry's Value and stores its Id.
            TypedView.Budget.Properties.ValueMember = "Id";
            TypedView.Budget.Properties.DataSource = ConstDirectory.Inst.FinSource;

            //Начальные значения для заявки
            Order order = Entity as Order;
            // These defaults are written on every view set, even over a preset Entity: budget 1
            // and the current calendar year narrowed to short.
            order.Budget = 1;
            order.Year = (short)DateTime.Now.Year;

            List<GALBERIX.DorroDex.Entities.Organizations.Organization> orgList = null;
            try
                {
                // Users with ManageAllOrganizations pick among every organization of type Hcu;
                // everyone else gets only their own organization.
                if(User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                    {
                    orgList = Directory<GALBERIX.DorroDex.Entities.Organizations.Organization>.Get(Proxy.Instance, new Condition("_organizationType", Comparison.Equal, GALBERIX.DorroDex.Entities.Organizations.OrganizationType.Hcu));
                    }
                else
                    {
                    orgList = Directory<GALBERIX.DorroDex.Entities.Organizations.Organization>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
                    }
                }
            catch(Exception ex)
                {
                // On a failed lookup orgList stays null, so the organization list is bound to null
                // and the dialog still opens.
                OnException(ex);
                }

            TypedView.OrgViewBindingSource.DataSource = orgList;
            // The organization defaults to the user's own, whichever list was loaded.
            order.HcuId = User.Instance.OrganizationId;
            TypedView.BindingData.DataSource = order;
            }

        void TypedView_Save(object sender, EventArgs e)
            {
            try
                {
                Order order = Entity as Order;

                //Если у пользователя такая заявка за текущее полугодие уже есть, то подсунуть ее
                //вместо текущей и открыть с такой заявкой рабочее окно.
                LogicalOperation cOrder = new LogicalOperation(LogicalOperationType.And);
                // The conditions are joined with And, so an order counts as a duplicate only when
                // organization, half-year, year and budget all match.
                cOrder.Conditions.Add(new Condition("_hcuId", Comparison.Equal, order.HcuId));
                cOrder.Conditions.Add(new Condition("_halfYear", Comparison.Equal, order.HalfYear));
                cOrder.Conditions.Add(new Condition("_year", Comparison.Equal, order.Year));
                cOrder.Conditions.Add(new Condition("_budget", Comparison.Equal, order.Budget));
                List<Order> listOrders = Directory<Order>.Get(Proxy.Instance, cOrder);
                if(listOrders.Count > 0)
                    {
                    DialogResult dr = MessageBox.Show("Такая заявка уже существует. Открыть?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if(dr == DialogResult.Yes)
                        {
                        // Yes swaps in the first stored match, and the new order's fields are
                        // dropped.
                        order = listOrders[0];
                        }
                    else
                        {
                        // This return, like the template checks below, sits inside try and so
                        // skips Close, leaving the editor open for another choice.
                        return;
                        }
                    }
                else
                    {
                    //Ищем шаблон заявки для введеной организации в заданном полугодии.
                    LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
                    // The template search ignores the organization; coverage of the organization
                    // is checked against the template's OrgList afterwards.
                    condition.Conditions.Add(new Condition("_halfYear", Comparison.Equal, order.HalfYear));
                    condition.Conditions.Add(new Condition("_year", Comparison.Equal, order.Year));
                    condition.Conditions.Add(new Condition("_budget", Comparison.Equal, order.Budget));
                    List<OrderTemplate> templates = Directory<OrderTemplate>.Get(Proxy.Instance, condition);
                    if(templates.Count == 0)
                        {
                        MessageBox.Show("Шаблон заявки для данной организации на это полугодие еще не создан.",
                            "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        return;
                        }

                    // When several templates match, only the first is used.
                    OrderTemplate template = templates[0];
                    template.FromXml();
                    bool found = false;
                    foreach(GALBERIX.DorroDex.Entities.Organizations.Organization org in template.OrgList)
                        {
                        // Entries with a null Id never match.
                        if(org.Id != null && org.Id == order.HcuId)
                            {
                            found = true;
                            break;
                            }
                        }
                    if(!found)
                        {
                        MessageBox.Show("Шаблон заявки для данной организации на это полугодие еще не создан.",
                            "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        return; 
                        }

                    foreach(GALBERIX.DorroDex.Entities.Orders.DrugGroupTemplate group in template.DrugGrpupList)
                        {
                        // Each drug group becomes one position carrying its group and
                        // PharmGroup665Id, so a template with 12 groups yields 12 positions.
                        OrderPosition op = new OrderPosition();
                        op.DrugGroupId = group.GroupId;
                        op.PharmGroup665Id = group.PhGroup665Id;
                        order.OrderPositions.Add(op);
                        }
                    }

                Entity.Saved = true;
                WorkItem wi = new OrderWorkItem(order);
                (SmartApplication.Instance.TabWorkspace as Workspace).ShowWorkItem(wi);
                }
            catch(Exception ex)
                {
                OnException(ex);
                }
            // Close runs after a successful open and also after an exception has gone to
            // OnException.
            Close();
            }

        }
    }
