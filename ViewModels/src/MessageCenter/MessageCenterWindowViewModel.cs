/*
 * Message center shown in its own window. It reuses the common base with WindowTag "MessageCenter"
 * and starts from the display service's stored config marked with UpdateUiOnChange. It also hands
 * out a data grid display service to callers. Closing writes the current DisplayConfig back to the
 * display service.
 */
using Model.MessageCenter;
using ViewModels.DialogsAndWindows;
using ViewModels.Navigation;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.MessageCenter
{
    public class MessageCenterWindowViewModel : MessageCenterCommonViewModel, IMessageCenterWindowViewModel, IDataGridDisplayServiceProvider
    {
        private readonly IDataGridDisplayService _dataGridDisplayService;
        protected override string WindowTag => nameof(MessageCenter);

        /// <summary>
        /// The stored config is copied through ScheduleUiUpdate, so the window starts with
        /// UpdateUiOnChange true and otherwise the saved widths and sorting.
        /// </summary>
        public MessageCenterWindowViewModel(IMessageCenterDisplayService messageCenterDisplayService,
            IDataGridDisplayService dataGridDisplayService,
            IDispatcherService dispatcherService,
            IFilePickerDialogService filePickerDialogService,
            IMessageCenterService messageCenterService,
            INavigationService navigationService,
            ITorvimexDialogService dialogService)
            : base(messageCenterDisplayService,
                  filePickerDialogService,
                  messageCenterService,
                  dialogService,
                  navigationService,
                  dispatcherService,
                  messageCenterDisplayService.DisplayConfig.ScheduleUiUpdate())
        {
            _dataGridDisplayService = dataGridDisplayService;
        }

        public void Closing()
        {
            // Saves whatever DisplayConfig holds at the moment of closing, including any width or
            // sorting changes assigned since the window opened.
            _messageCenterDisplayService.SaveDisplayConfig(DisplayConfig);
        }

        public IDataGridDisplayService GetDisplayService()
        {
            return _dataGridDisplayService;
        }
    }
}
