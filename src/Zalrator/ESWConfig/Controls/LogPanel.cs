/*
 * Shows log messages in a details-view list with an icon column and a description column, and
 * turns a double-click on an entry into a navigation event. When called off the UI thread, Clear
 * and both Log overloads re-run themselves through Invoke, which blocks the caller until the UI
 * thread has done the work. Each entry stores its source, a TabPage or a Navigation, in its Tag,
 * and the double-click handler chooses which event to raise from that Tag's type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalrator.ESWConfig.Controls
{
   public partial class LogPanel : UserControl, ILogable, IClearable
   {
      public LogPanel()
      {
         InitializeComponent();
         // Setup must follow InitializeComponent, because it adds columns to lvErrorList, which
         // only exists once InitializeComponent has run.
         Setup();
      }

      //Add the columns the code needs
      private void Setup()
      {
         ColumnHeader chErrorIcon = new ColumnHeader();
         chErrorIcon.Name = "chErrorIcon";
         chErrorIcon.Text = string.Empty;
         chErrorIcon.Width = 50;
         lvErrorList.Columns.Add(chErrorIcon);

         ColumnHeader chDescription = new ColumnHeader();
         chDescription.Name = "chDescription";
         chDescription.Text = "Description";
         chDescription.Width = 800;
         lvErrorList.Columns.Add(chDescription);

         lvErrorList.View = View.Details;
         lvErrorList.GridLines = true;
         lvErrorList.ShowItemToolTips = true;
         // Image order sets the icon indexes: 0 Information, 1 Warning, 2 Error. Log uses
         // (int)eLogType as the index, so the enum's numeric values have to match this order.
         lvErrorList.SmallImageList = new ImageList();
         lvErrorList.SmallImageList.Images.Add(SystemIcons.Information);
         lvErrorList.SmallImageList.Images.Add(SystemIcons.Warning);
         lvErrorList.SmallImageList.Images.Add(SystemIcons.Error);
      }

      //This event is trigerred when the user wants to navigate his curosr to the error's source
      public event NavigateToErrorSourceEventHandler NavigateToErrorSource;
      private void OnNavigateToErrorSource(TabPage page)
      {
         // Checking for subscribers first, because raising an event with none would throw a
         // NullReferenceException.
         if (NavigateToErrorSource != null)
            NavigateToErrorSource(this, page);
      }

      //This event is trigerred when the user wants to navigate his curosr to the error's source
      public event NavigateToErrorSourceNavigationEventHandler NavigateToErrorSourceNavigation;
      private void OnNavigateToErrorSourceNavigation(Navigation source)
      {
         if (NavigateToErrorSourceNavigation != null)
            NavigateToErrorSourceNavigation(this, source);
      }

      //Clear log
      public void Clear()
      {
         if (this.InvokeRequired)
         {
            MethodInvoker method = delegate
            {
               Clear();
            };
            this.Invoke(method);
         }
         else
         {
            lvErrorList.Items.Clear();
         }
      }

      //This function gets the error message, the type of error that occured and the tabpage that contains the error's source
      public void Log(string message, EErrorType eLogType, Navigation placeOfMessage)
      {
         if (this.InvokeRequired)
         {
            MethodInvoker method = delegate
            {
               Log(message, eLogType, placeOfMessage);
            };
            this.Invoke(method);
         }
         else
         {
            // A message already in the list is dropped, even if its type or source differ, so the
            // first logged source is the one that navigation uses.
            foreach (ListViewItem item in lvErrorList.Items)
            {
               if (item.SubItems[1].Text == message)
                  return;
            }

            ListViewItem error = new ListViewItem();
            // Without this, the item's own style would override the subitem's ForeColor.
            error.UseItemStyleForSubItems = false;
            error.ImageIndex = (int)eLogType;
            error.Tag = placeOfMessage;
            error.ToolTipText = message;
            {
               ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
               subitem.ForeColor = Color.Black;
               subitem.Text = message;


               // The item's own text stays empty, so column 0 shows only the icon and the message
               // lands in SubItems[1], which the duplicate check reads.
               error.SubItems.Add(subitem);
               lvErrorList.Items.Add(error);
            }
         }
      }

      /// <summary>
      /// Works the same as the Navigation overload, but stores a TabPage as the source.
      /// </summary>
      public void Log(string message, EErrorType eLogType, TabPage tabPage)
      {
         if (this.InvokeRequired)
         {
            MethodInvoker method = delegate
            {
               Log(message, eLogType, tabPage);
            };
            this.Invoke(method);
         }
         else
         {
            foreach (ListViewItem item in lvErrorList.Items)
            {
               if (item.SubItems[1].Text == message)
                  return;
            }

            ListViewItem error = new ListViewItem();
            error.UseItemStyleForSubItems = false;
            error.ImageIndex = (int)eLogType;
            error.Tag = tabPage;
            error.ToolTipText = message;
            {
               ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
               subitem.ForeColor = Color.Black;
               subitem.Text = message;


               error.SubItems.Add(subitem);
               lvErrorList.Items.Add(error);
            }
         }
      }

      private void lvErrorList_DoubleClick(object sender, EventArgs e)
      {
         // The Tag's type picks the event: a TabPage raises NavigateToErrorSource, a Navigation
         // raises NavigateToErrorSourceNavigation, and any other Tag raises nothing.
         if (lvErrorList.SelectedItems[0].Tag is TabPage)
         {
            TabPage tp = (TabPage)lvErrorList.SelectedItems[0].Tag;
            OnNavigateToErrorSource(tp);
         }
         else if (lvErrorList.SelectedItems[0].Tag is Navigation)
         {
            Navigation nav = (Navigation)lvErrorList.SelectedItems[0].Tag;
            OnNavigateToErrorSourceNavigation(nav);
         }
      }

      /// <summary>
      /// Subscribers get the panel as sender together with the stored source of the entry that was
      /// double-clicked.
      /// </summary>
      public delegate void NavigateToErrorSourceEventHandler(object sender, TabPage tabPage);
      public delegate void NavigateToErrorSourceNavigationEventHandler(object sender, Navigation sourceNavigation);
   }
}
