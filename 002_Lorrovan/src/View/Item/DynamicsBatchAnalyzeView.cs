/*
 * Backs the batch dynamics-analysis screen. It owns a DynCollection of albums and exposes start,
 * cancel and select-all commands, with start and cancel forwarding to the native controller.
 * reloadTable makes bound lists rebuild by raising a Reset on the collection. close detaches both
 * the collection and the view from the controller, after which the forwarding commands do nothing.
 */
using System.Collections.Specialized;
using System.Windows.Input;
using Lorrovan.Controller.Item;
using Lorrovan.Data;
using Lorrovan.Utilities;
using CommandHandler = Lorrovan.Utilities.CommandHandler;

namespace Lorrovan.View
{
    public partial class DynamicsBatchAnalyzeView : MainStackItemView
    {
        DynCollection m_Albums;
        ICommand startAnalysisCmd = null;
        ICommand cancelCmd = null;
        ICommand selectAllCmd = null;

        /// <summary>
        /// The same controller pointer goes both to the base class and to the album collection, and
        /// close must clear both.
        /// </summary>
        unsafe public DynamicsBatchAnalyzeView(DynamicsBatchAnalyzeController* controller) : base((MainItemController*)controller)
        {
            m_Albums = new DynCollection(controller);
        }
 
        public unsafe void close()
        {
            m_Albums.close();
            m_controller = null;
        }

        public DynCollection Albums
        {
            get
            {
                return m_Albums;
            }
            // Replacing the collection does not detach the old one; close only detaches whichever
            // collection is current at that time.
            set
            {
                m_Albums = value;
            }
        }

        public ICommand StartAnalysis
        {
            get
            {
                // Each command is built on its first read and then cached, so repeated bindings
                // share one instance.
                if (startAnalysisCmd == null)
                {
                    startAnalysisCmd = new CommandHandler(() => startAnalysis(), true);
                }
                return startAnalysisCmd;
            }
        }

        public ICommand Cancel
        {
            get
            {
                if (cancelCmd == null)
                {
                    cancelCmd = new CommandHandler(() => cancel(), true);
                }
                return cancelCmd;
            }
        }

        public ICommand SelectAll
        {
            get
            {
                if (selectAllCmd == null)
                {
                    selectAllCmd = new CommandHandler(() => selectAll(), true);
                }
                return selectAllCmd;
            }
        }


        public  void reloadTable() {
            // A Reset carries no item details, so listeners re-read the whole list.
            m_Albums.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }


        private unsafe void startAnalysis()
        {
            if (m_controller != null)
            {
                DynamicsBatchAnalyzeController* ctrl = (DynamicsBatchAnalyzeController*)m_controller;
                ctrl->onStartAnalysis();
            }
        }

        private unsafe void cancel()
        {
            if (m_controller != null)
            {
                DynamicsBatchAnalyzeController* ctrl = (DynamicsBatchAnalyzeController*)m_controller;
                ctrl->onCancel();
            }
        }
    }
}
