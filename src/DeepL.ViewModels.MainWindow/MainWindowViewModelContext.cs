/*
 * Routes messages arriving from other instances of the program, plus TranslateFile events, to the
 * component that handles each kind. The constructor builds one subscription. It converts
 * interprocess calls with ToMessage, merges them with TranslateFile events and filters the result
 * to Message instances. Each message is then logged by type name and dispatched by a switch, and
 * Dispose ends the subscription. DisplayMainWindow is assigned after construction, so the
 * window-display case depends on that assignment having happened.
 */
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.MainWindow;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Oidc.OidcScheme;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.Utilities.Extensions;
using DeepL.Models.Messages;

namespace DeepL.ViewModels.MainWindow
{
    internal sealed class MainWindowViewModelContext : IMainWindowViewModelContext
    {
        private readonly CompositeDisposable compositeDisposable = new();

        public MainWindowViewModelContext(IOidcSchemeCallDelegation oicdSchemeCallDelegation, IOidcSchemeDataFactory oidcSchemeDataFactory,
                                          IEventPublisher eventPublisher, IEventObserver eventObserver, ILogger logger, 
                                          IScreenCaptureShortcutListener screenCaptureShortcutListener, ITextTranslatorViewModel textTranslatorViewModel,
                                          MainWindowTabSwitchObserver mainWindowTabSwitchObserver, IMainWindowActivationObserver mainWindowActivationObserver,
                                          IMainWindowFocusedObserver mainWindowFocusedObserver, INativeMessagingCommunication nativeMessagingCommunication,
                                          MainWindowInactiveSubscriptionCheckTrigger mainWindowInactiveSubscriptionCheckTrigger)
        {
            eventObserver.Observe<InterProcessCallMessage>()
                         .Select(m => m.ToMessage())
                         .Merge(eventObserver.Observe<TranslateFile>()) // the file given on this instance's command line (App.InitializeProgram)
                         .OfType<Message>()
                         .Subscribe(m =>
                                    {
                                        logger.Info("[MainWindowViewModelContext] Received interprocess call with message of type " + m.GetType().Name);

                                        // The first matching case wins. Message types without a
                                        // case of their own are republished unchanged on the event
                                        // bus in the default branch.
                                        switch (m)
                                        {
                                            case DeepLSchemeMessage deepLSchemeMessage:
                                                // Scheme messages carry their raw text, which is
                                                // turned into scheme data and handed to the
                                                // delegation.
                                                oicdSchemeCallDelegation.Delegate(oidcSchemeDataFactory.Create(deepLSchemeMessage.RawMessage));
                                                break;
                                            case CloseApp:
                                                // Ends the whole process at once with exit code 0,
                                                // from inside the subscription callback.
                                                Environment.Exit(0);
                                                break;
                                            case TranslateFile translateFile:
                                                // Republished as a DocumentFileDropped event
                                                // carrying the same paths, so any subscriber to that
                                                // event handles the files.
                                                eventPublisher.Publish(new DocumentFileDropped(translateFile.Filepaths));
                                                break;
                                            case NmHostMessage nmHostMessage:
                                                nativeMessagingCommunication.ProcessReceivedMessage(nmHostMessage.Content);
                                                break;
                                            case ShowWindow:
                                                // The null-conditional call makes this case do
                                                // nothing until DisplayMainWindow has been assigned.
                                                DisplayMainWindow?.DisplayWindow();
                                                break;
                                            default:
                                                eventPublisher.Publish(m);
                                                break;
                                        }
                                    }).DisposeLaterBy(compositeDisposable);
        }

        // The main window a second start without arguments shows (set by the container).
        public IDisplayMainWindow? DisplayMainWindow { get; set; }

        /// <summary>
        /// Ends the routing subscription; messages that arrive afterwards are no longer handled
        /// here.
        /// </summary>
        public void Dispose()
        {
            compositeDisposable.Dispose();
        }
    }
}
