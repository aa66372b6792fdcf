/*
 * View model for a dialog about a missing library. It holds the link, body text and download label
 * given to it, and offers a command that opens the link through the injected process launch
 * service. Unlike the other dialogs, it does not derive from the shared dialog base.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using ViewModels.Services.Interfaces;

namespace ViewModels.DialogsAndWindows;

public partial class MissingLibDialogViewModel
{
    private readonly IProcessLaunchService _processLaunchService;

    public MissingLibDialogViewModel(string url,
        string content,
        string downloadText,
        IProcessLaunchService processLaunchService)
    {
        UrlToLib = url;
        Content = content;
        DownloadText = downloadText;
        _processLaunchService = processLaunchService;
    }

    public string UrlToLib { get; }
    public string Content { get; }
    public string DownloadText { get; }

    /// <summary>
    /// The toolkit generates OpenLinkCommand from this method. The command parameter is ignored,
    /// and the URL always comes from UrlToLib.
    /// </summary>
    [RelayCommand]
    private void OpenLink(object args)
    {
        _processLaunchService.Open(UrlToLib);
    }
}
