/*
 * Central hub through which the program reports progress and messages. A shared instance exposes
 * one event per kind of report. Each reporting method raises its event only when a subscriber is
 * attached, then calls Application.DoEvents so pending window messages, repaints included, are
 * processed while long work runs on the calling thread. NewMessage, the Item methods, FileError
 * and CategoryOpen also write the text to the static log4net logger after raising the event.
 * Progress comes in two parallel sets, overall and per task, each with begin, step, status and
 * close calls.
 */
using System;
using System.Reflection;
using log4net;
using BELNOLIO.Logging.EventLog;
using log4net.Config;
using System.Windows.Forms;

namespace BELNOLIO.Logging
{
    using Application = System.Windows.Forms.Application;

    /// <summary>
    /// Loggningshandtering av Visma access-tjänst
    /// </summary>
    public class LogController
    {
        /// <summary>
        /// Category names used by StartLog, EndLog, OpenAdmin and CloseAdmin; handlers receive
        /// these exact strings.
        /// </summary>
        private const string MessageStart = "Start";
        private const string MessageStop = "Avslutad";
        private const string MessageAdminOpen = "Ansluter till Visma Administration";
        private const string MessageAdminClose = "Stänger anslutning till Visma Administration";

        /// <summary>
        /// Backing field for Instance; it stays null until the first access.
        /// </summary>
        private static LogController ctrl = null;

        #region Event-medlemar
        /// <summary>
        /// A handler that throws ends the raising method at that point, so any log4net write that
        /// follows the raise in that method is skipped.
        /// </summary>
        public event EventHandler<NewCategoryEventArgs> OnNewCategoryStart;
        public event EventHandler<NewCategoryEventArgs> OnNewCategoryStop;
        public event EventHandler<FileHandlerEventArgs> OnNewFile;
        public event EventHandler<FileHandlerEventArgs> OnNewFolder;
        public event EventHandler<ProgressStatusEvent> OnProgressStatus;
        public event EventHandler<ProgressStatusEvent> OnTaskProgressStatus;
        public event EventHandler<ProgressEventBeginEventArgs> OnProgressEventBegin;
        public event EventHandler<ProgressEventBeginEventArgs> OnTaskProgressEventBegin;
        public event EventHandler<ProgressEventClose> OnProgressEventClose;
        public event EventHandler<ProgressEventClose> OnTaskProgressEventClose;
        public event EventHandler<ProgressEventStepEventArgs> OnProgressEventStep;
        public event EventHandler<ProgressEventStepEventArgs> OnTaskProgressEventStep;
        public event EventHandler<NewItemEventArgs> OnNewItem;
        public event EventHandler<NewMessageEventArgs> OnNewMessage;
        public event EventHandler<ItemCloseEventArgs> OnItemClose;
        public event EventHandler<ProfileChangedEventArgs> OnProfileChanged;
        public event EventHandler<CompanyChangedEventArgs> OnVismaCompanyChanged;
        public event EventHandler<ItemErrorEventArgs> OnItemError;
        public event EventHandler<ItemInfoEventArgs> OnItemInfo;
        public event EventHandler<ItemWarningEventArgs> OnItemWarning;
        public event EventHandler<ItemDebugEventArgs> OnItemDebug;
        public event EventHandler<FileHandlerEventArgs> OnFileClose;
        public event EventHandler<FileErrorEventArgs> OnFileError;
        #endregion
        /// <summary>
        /// Created on first access and reused afterwards, so every caller going through Instance
        /// shares one set of event subscriptions.
        /// </summary>
        public static LogController Instance
        {
            get
            {
                if (ctrl == null)
                {
                    ctrl = new LogController();
                }
                return ctrl;
            }
        }

        #region Loggare
        /// <summary>
        /// log4net log object
        /// </summary>
        public static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        // Loggningshändelser
        public static void Init()
        {
            // Configures log4net from the application's XML configuration; call it at startup
            // before relying on log output.
            XmlConfigurator.Configure();
        }

        public void StartLog()
        {
            // EndLog closes this same category name.
            CategoryOpen(MessageStart);
        }

        /// <summary>
        /// Stänger loggningskanalen Start
        /// </summary>
        public void EndLog()
        {
            // Closes the category under the name StartLog opened, then posts the stop text, which
            // NewMessage also logs at Info level.
            CategoryClose(MessageStart);
            NewMessage(MessageStop);
        }

        /// <summary>
        /// Meddelanden på statusraden
        /// </summary>
        /// <param name="eventname"></param>
        public void ProgressStatusEvent(string eventname)
        {
            // Status text goes only to subscribers; nothing is written to log4net.
            if (OnProgressStatus != null)
            {
                OnProgressStatus(this, new ProgressStatusEvent(eventname));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Meddelanden på statusraden
        /// </summary>
        /// <param name="eventname"></param>
        public void TaskProgressStatusEvent(string eventname)
        {
            if (OnTaskProgressStatus != null)
            {
                OnTaskProgressStatus(this, new ProgressStatusEvent(eventname));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Öppna Visma Administration (avskiljer kundens DLL och Visma)
        /// </summary>
        public void OpenAdmin()
        {
            // The open event carries MessageAdminOpen, while CloseAdmin's close event carries
            // MessageAdminClose. A handler pairing categories by name therefore sees two different
            // strings.
            CategoryOpen(MessageAdminOpen);
        }

        /// <summary>
        /// Stäng Visma Administration (avskiljer kundens DLL och Visma)
        /// </summary>
        public void CloseAdmin()
        {
            CategoryClose(MessageAdminClose);
        }

        public virtual void AddEvent(string eventname)
        {
            // Same path as NewMessage: it raises OnNewMessage and logs at Info level.
            NewMessage(eventname);
        }

        public virtual void AddEvent(string eventname, EventCode eventcode)
        {
            // Forwards the text to NewMessage, the same as the one-argument overload.
            NewMessage(eventname);
        }

        public virtual void AddEventDebug(string method, string eventname)
        {
            // Writes only to log4net at Debug level and raises no event. Method "Sync" and text
            // "done" give "[Sync]:: done".
            var t = string.Format("[{0:s}]:: {1:s}", method, eventname);
            Log.Debug(t);
        }

        /// <summary>
        /// Notera ny fil
        /// </summary>
        /// <param name="filename"></param>
        public void NewFile(string filename)
        {
            if (OnNewFile != null)
            {
                OnNewFile(this, new FileHandlerEventArgs(filename));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Notera ny item
        /// </summary>
        /// <param name="str"></param>
        public void NewItem(string str)
        {
            if (OnNewItem != null)
            {
                OnNewItem(this, new NewItemEventArgs(str));
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Eventhantering för meddelande
        /// </summary>
        /// <param name="message"></param>
        public void NewMessage(string message)
        {
            if (OnNewMessage != null)
            {
                OnNewMessage(this, new NewMessageEventArgs(message));
                Application.DoEvents();
            }
            // The log write comes after the event, so the line is written whether or not anyone
            // subscribes, unless a handler throws.
            Log.Info(message);
        }

        /// <summary>
        /// Stänger en item-lista
        /// </summary>
        public void FileClose()
        {
            if (OnFileClose != null)
            {
                // Raised with FileHandlerEventArgs built without a file name.
                OnFileClose(this, new FileHandlerEventArgs());
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Stänger en itemlista
        /// </summary>
        public void ItemClose()
        {
            if (OnItemClose != null)
            {
                OnItemClose(this, new ItemCloseEventArgs());
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Notera startinformation för en progresslista
        /// </summary>
        /// <param name="count"></param>
        public void ProgressEventBegin(int count)
        {
            if (OnProgressEventBegin != null)
            {
                // count reaches subscribers unchanged; no range check is made here.
                OnProgressEventBegin(this, new ProgressEventBeginEventArgs(count));
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Notera startinformation för en progresslista
        /// </summary>
        /// <param name="count"></param>
        public void TaskProgressEventBegin(int count)
        {
            if (OnTaskProgressEventBegin != null)
            {
                OnTaskProgressEventBegin(this, new ProgressEventBeginEventArgs(count));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Notera ett steg
        /// </summary>
        /// <param name="incrementBy"></param>
        public void ProgressEventStep(int incrementBy)
        {
            if (OnProgressEventStep != null)
            {
                // Each call carries only its increment; this class keeps no running total.
                OnProgressEventStep(this, new ProgressEventStepEventArgs(incrementBy));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Notera ett steg
        /// </summary>
        /// <param name="incrementBy"></param>
        public void TaskProgressEventStep(int incrementBy)
        {
            if (OnTaskProgressEventStep != null)
            {
                OnTaskProgressEventStep(this, new ProgressEventStepEventArgs(incrementBy));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Stänger progresslistan
        /// </summary>
        public void ProgressEventStop()
        {
            if (OnProgressEventClose != null)
            {
                OnProgressEventClose(this, new ProgressEventClose());
                Application.DoEvents();
            }
        }

        /// <summary>
        ///Stänger progresslistan
        /// </summary>
        public void TaskProgressEventStop()
        {
            if (OnTaskProgressEventClose != null)
            {
                OnTaskProgressEventClose(this, new ProgressEventClose());
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Felmeddelande på en enskild rad i en item-lista
        /// </summary>
        /// <param name="message"></param>
        public virtual void ItemError(string message)
        {
            if (OnItemError != null)
            {
                OnItemError(this, new ItemErrorEventArgs(message));
                Application.DoEvents();
            }
            // Logged at Error level. The overload below passes the exception both to the event
            // args and to log4net, so its details are kept.
            Log.Error(message);
        }
        public virtual void ItemError(string message, Exception ex)
        {
            if (OnItemError != null)
            {
                OnItemError(this, new ItemErrorEventArgs(message, ex));
                Application.DoEvents();
            }
            Log.Error(message, ex);
        }


        /// <summary>
        /// Infomeddelande på en enskild rad i en item-lista
        /// </summary>
        /// <param name="message"></param>
        public virtual void ItemInfo(string message)
        {
            if (OnItemInfo != null)
            {
                OnItemInfo(this, new ItemInfoEventArgs(message));
                Application.DoEvents();
            }
            Log.Info(message);
        }

        /// <summary>
        /// Varningsmeddelande på en enskild rad i en item-lista
        /// </summary>
        /// <param name="message"></param>
        public virtual void ItemWarning(string message)
        {
            if (OnItemWarning != null)
            {
                OnItemWarning(this, new ItemWarningEventArgs(message));
                Application.DoEvents();
            }
            Log.Warn(message);
        }

        public virtual void ItemDebug(string message)
        {
            // The event is raised on every call even when log4net's Debug level is off;
            // configuration filters only the log write.
            if (OnItemDebug != null)
            {
                OnItemDebug(this, new ItemDebugEventArgs(message));
                Application.DoEvents();
            }
            Log.Debug(message);
        }

        public virtual void ItemDebug(string message, Exception ex)
        {
            if (OnItemDebug != null)
            {
                OnItemDebug(this, new ItemDebugEventArgs(message, ex));
                Application.DoEvents();
            }
            Log.Debug(message, ex);
        }


        public void FileError(string message)
        {
            if (OnFileError != null)
            {
                OnFileError(this, new FileErrorEventArgs(message));
                Application.DoEvents();
            }
            // File errors are logged at Info level.
            Log.Info(message);
        }

        public void CategoryOpen(string categoryname)
        {
            if (OnNewCategoryStart != null)
            {
                OnNewCategoryStart(this, new NewCategoryEventArgs(categoryname));
                Application.DoEvents();
            }
            // Category openings are logged at Info level; CategoryClose logs nothing.
            Log.Info(categoryname);
        }

        /// <summary>
        /// The name defaults to empty when none is given; it goes only to subscribers and is never
        /// logged.
        /// </summary>
        public void CategoryClose(string categoryname = "")
        {
            if (OnNewCategoryStop != null)
            {
                OnNewCategoryStop(this, new NewCategoryEventArgs(categoryname));
                Application.DoEvents();
            }
        }

        public void SelectProfile(string profile)
        {
            // No state is kept here; the profile name goes to subscribers only.
            if (OnProfileChanged != null)
            {
                OnProfileChanged(this, new ProfileChangedEventArgs(profile));
                Application.DoEvents();
            }
        }

        public void SelectVismaCompany(string path)
        {
            if (OnVismaCompanyChanged != null)
            {
                OnVismaCompanyChanged(this, new CompanyChangedEventArgs(path));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Använd katalogpicking
        /// </summary>
        /// <param name="folder"></param>
        internal void LogFolder(string folder)
        {
            // Reuses FileHandlerEventArgs to carry a folder path. The method is internal, so only
            // this assembly reports folders this way.
            if (OnNewFolder != null)
            {
                OnNewFolder(this, new FileHandlerEventArgs(folder));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Numbered from 1, so default(EventCode), which is 0, matches no member.
        /// </summary>
        public enum EventCode
        {
            Visma = 1,
            Error = 2,
            Debug = 3
        }
    }
}
