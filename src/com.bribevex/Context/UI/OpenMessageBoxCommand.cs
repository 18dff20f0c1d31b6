/*
 * Looks up the message box table row keyed by the numeric value of the requested type. It then
 * overwrites the caller's confirm and cancel actions in place with wrappers that run the original
 * action and then close the box. Finally it opens the row's UI, passing the whole parameter object
 * as the only show parameter, so the view reads the wrapped actions and not the caller's.
 */
using System;
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 打开消息框：消息框表（message_box）的一行给出用哪个消息框界面；
    /// 按钮执行调用者的动作，并按表中 IsClose 关闭消息框（取消总是关闭）
    /// </summary>
    public class OpenMessageBoxCommand : UIBaseCommand
    {
        public class CommandParam
        {
            public MessageBoxDictType Type;
            public Action ConfirmAction;
            public Action CancelAction;
            public string TitleString;
            public string ContentString1;
            public string WarningContentString;
            public string ConfirmString;
            public string CancelString;

            public CommandParam(MessageBoxDictType type, Action confirmAction, Action cancelAction, string titleString,
                string contentString1, string warningContentString, string confirmString, string cancelString)
            {
                Type = type;
                ConfirmAction = confirmAction;
                CancelAction = cancelAction;
                TitleString = titleString;
                ContentString1 = contentString1;
                WarningContentString = warningContentString;
                ConfirmString = confirmString;
                CancelString = cancelString;
            }
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            var param = Param;
            // If the row is missing, an error is logged and nothing opens, so neither caller
            // action can ever run.
            var messageBox = ManagerMediator.DataManager.GetTableData<TableTemplateMessageBox>((int)param.Type);
            if (null == messageBox)
            {
                LogManager.LogError("No message box ", param.Type);
                return;
            }
            var uiName = messageBox.UIName;
            var uiSignalManager = UISignalManager;
            // The original actions are copied into locals before the fields are overwritten. A
            // wrapper that read param.ConfirmAction would call itself.
            Action confirmAction = param.ConfirmAction;
            Action cancelAction = param.CancelAction;
            // A null caller action is allowed: the wrapper skips it and still applies the close
            // rule.
            param.ConfirmAction = delegate
            {
                if (null != confirmAction)
                {
                    confirmAction();
                }
                if (messageBox.IsClose)
                {
                    uiSignalManager.CloseUISignal.Dispatch(uiName);
                }
            };
            param.CancelAction = delegate
            {
                if (null != cancelAction)
                {
                    cancelAction();
                }
                uiSignalManager.CloseUISignal.Dispatch(uiName);
            };

            // The instance the caller built is passed on, but it now holds the wrappers in place
            // of the original actions.
            uiSignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = uiName, ShowParams = new object[] { param } });
        }
    }
}
