/*
 * Base class for printer job state machines that handle printer messages on a timer thread instead
 * of the thread that raises them. ReRouteHandler copies each message into _AnswerBuffers under a
 * lock. A 100 ms timer takes one message per tick, passes error messages to ErrorHandler and
 * passes messages matching MessageFilter to StateHandler. StartPrintJob subscribes to the
 * dispatcher or the printer depending on UseDispatcher, turns off WaitForAnswer, flushes the
 * receive buffer and calls StartCommand. StopPrintJob unsubscribes and calls StopCommand, whose
 * base version stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using System.Timers;

namespace VELSATO.Printer
{
   public class BasicPrinterState
   {
      public event InformationEventHndler InfoEvent;
      public event ErrorMessageEventHandler MessageErrorEvent;
      protected bool _UseDispatcher = true;
      protected bool _HandleStateAfterError = true;
      /// <summary>
      /// A subclass must set this to something other than msgNone; otherwise any tick with a queued
      /// message throws.
      /// </summary>
      protected PrinterMessageEventArgs.PrinterMessageType MessageFilter;
      protected int _AutoState;
      /// <summary>
      /// Subclasses pass this by ref to their status requests.
      /// </summary>
      protected byte _State;
      protected List<PrinterMessageEventArgs> _AnswerBuffers;
      protected System.Timers.Timer _TimerWork;
      protected bool _InWorkTimer;
      /// <summary>
      /// Stop handshake: 0 keeps the timer running, StopTimerSave sets 1, and the next finished
      /// tick raises it to 2 and leaves the timer off.
      /// </summary>
      protected int _bfSignalTimerToStopp;
      /// <summary>
      /// Set by StartPrintJob and cleared by StopPrintJob; this class only exposes it, and subclass
      /// handlers check it.
      /// </summary>
      protected bool _bRun;
      protected PrinterDispatcher _printerDispatcher;
      protected BasicPrinter _Printer;
      public bool Run
      {
         get
         {
            return this._bRun;
         }
      }
      public PrinterDispatcher PrinterDisp
      {
         get
         {
            return this._printerDispatcher;
         }
         set
         {
            this._printerDispatcher = value;
         }
      }
      public BasicPrinter Printer
      {
         get
         {
            return this._Printer;
         }
         set
         {
            this._Printer = value;
         }
      }
      public bool UseDispatcher
      {
         get
         {
            return this._UseDispatcher;
         }
         set
         {
            this._UseDispatcher = value;
         }
      }
      public bool HandleStateAfterError
      {
         get
         {
            return this._HandleStateAfterError;
         }
         set
         {
            this._HandleStateAfterError = value;
         }
      }
      public BasicPrinterState()
      {
         this._bRun = false;
         this._State = 0;
         this._AutoState = 0;
         this._bfSignalTimerToStopp = 0;
         this._AnswerBuffers = new List<PrinterMessageEventArgs>();
         this._InWorkTimer = false;
         // The timer runs from construction onward, before any job starts; ticks with an empty
         // queue do nothing.
         this.StartWorkTimer();
      }
      /// <summary>
      /// If no stop was ever asked for, the finalizer waits for the timer just as StopCommand does,
      /// for up to about 10 seconds.
      /// </summary>
      ~BasicPrinterState()
      {
         if (this._bfSignalTimerToStopp == 0)
         {
            this.StopTimerSave();
         }
         this._AnswerBuffers.Clear();
         this._AnswerBuffers = null;
         this._printerDispatcher = null;
         this._Printer = null;
      }
      /// <summary>
      /// The timer is created and Elapsed hooked only once; later calls only restart it. AutoReset
      /// is true, but each tick turns the timer off straight away.
      /// </summary>
      protected virtual void StartWorkTimer()
      {
         if (this._TimerWork == null)
         {
            (this._TimerWork = new System.Timers.Timer()).Elapsed += _TimerWork_Elapsed;
         }
         this._TimerWork.Enabled = false;
         this._TimerWork.Interval = 100.0;
         this._TimerWork.AutoReset = true;
         this._TimerWork.Enabled = true;
      }
      protected virtual void StopWorkTimer()
      {
         if (this._TimerWork != null)
         {
            this._TimerWork.Enabled = false;
         }
      }
      private void _TimerWork_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
      {
         // Turning the timer off before handling keeps a slow handler from overlapping the next
         // tick, and _InWorkTimer lets StopTimerSave see a tick in progress.
         this.StopWorkTimer();
         this._InWorkTimer = true;
         try
         {
            this.TimerHandleRecvData();
         }
         finally
         {
            // Zero means keep running. Any other value means a stop was asked for: the timer
            // stays off, and the increment tells StopTimerSave that this tick has finished. This
            // runs also when a handler throws, so later messages are still handled.
            if (this._bfSignalTimerToStopp == 0)
            {
               this.StartWorkTimer();
            }
            else
            {
               this._bfSignalTimerToStopp++;
            }
            this._InWorkTimer = false;
         }
      }
      protected virtual void TimerHandleRecvData()
      {
         // Only one message is handled per tick. With three queued, the third is handled about 200
         // ms after the first, plus handler time.
         if (this._AnswerBuffers.Count > 0)
         {
            PrinterMessageEventArgs e;
            // The list is shared with ReRouteHandler on the thread that raises the messages.
            lock (this._AnswerBuffers)
            {
               e = this._AnswerBuffers[0];
               this._AnswerBuffers.RemoveAt(0);
            }
            this.HandlePrinterMessage(this, e);
         }
      }
      protected void DoErrorMessage(string msg)
      {
         if (this.MessageErrorEvent != null)
         {
            this.MessageErrorEvent(this, msg);
         }
      }
      protected void DoInfo(string msg, PrinterFunc prnfnc, int NewWindowState = -1)
      {
         if (this.InfoEvent != null)
         {
            this.InfoEvent(this, new InfomationEventArg(msg, prnfnc, NewWindowState));
         }
      }
      private void ReRouteHandler(object sender, PrinterMessageEventArgs e)
      {
         // The queued copy holds exactly DataCount bytes in its own array; when Data is null, it
         // holds DataCount zero bytes.
         byte[] data = new byte[e.DataCount];
         if (e.Data != null)
         {
            Buffer.BlockCopy(e.Data, 0, data, 0, e.DataCount);
         }
         PrinterMessageEventArgs item = new PrinterMessageEventArgs(e.MessageType, e.Message, data, e.DataCount, e.ErrorNumber);
         lock (this._AnswerBuffers)
         {
            this._AnswerBuffers.Add(item);
         }
      }
      private void HandlePrinterMessage(object sender, PrinterMessageEventArgs e)
      {
         if (this.MessageFilter == PrinterMessageEventArgs.PrinterMessageType.msgNone)
         {
            throw new InvalidOperationException("No MessageFilter for StateHandler defined!");
         }
         // An error message goes to ErrorHandler first. It then reaches StateHandler only when
         // HandleStateAfterError is true and its type matches the filter.
         if (e.ErrorNumber != 0)
         {
            this.ErrorHandler(sender, e);
         }
         if (e.ErrorNumber == 0 || (e.ErrorNumber != 0 && this._HandleStateAfterError))
         {
            if (this.MessageFilter == e.MessageType)
            {
               this.StateHandler(sender, e);
            }
         }
      }
      /// <summary>
      /// Each call adds one more subscription of ReRouteHandler, so two calls without StopPrintJob
      /// in between would queue every message twice.
      /// </summary>
      public void StartPrintJob()
      {
         this._bRun = true;
         // A job started again after StopPrintJob turns the stopped tick loop back on.
         if (this._bfSignalTimerToStopp != 0)
         {
            this._bfSignalTimerToStopp = 0;
            this.StartWorkTimer();
         }
         // Only the chosen source has to be set: PrinterDisp, with its Printer, when UseDispatcher
         // is true, and Printer otherwise.
         if (this._UseDispatcher)
         {
            this._printerDispatcher.MsgEvent += ReRouteHandler;
         }
         else
         {
            this._Printer.MessageEvent += ReRouteHandler;
         }
         if (this._UseDispatcher)
         {
            this._printerDispatcher.Printer.WaitForAnswer = false;
         }
         else
         {
            this._Printer.WaitForAnswer = false;
         }
         if (this._UseDispatcher)
         {
            this._printerDispatcher.Printer.FlushReceiveBuffer();
         }
         else
         {
            this._Printer.FlushReceiveBuffer();
         }
         // StartCommand runs last, after the subscription and the flush, so replies to its
         // commands are queued and not flushed away.
         this.StartCommand();
      }
      public void StopPrintJob()
      {
         this._bRun = false;
         // Unsubscribing before StopCommand means no new messages are queued while the timer
         // stops; messages already queued stay in the list until the timer runs again.
         if (this._UseDispatcher)
         {
            this._printerDispatcher.MsgEvent -= ReRouteHandler;
         }
         else
         {
            this._Printer.MessageEvent -= ReRouteHandler;
         }
         this.StopCommand();
      }
      protected virtual void ErrorHandler(object sender, PrinterMessageEventArgs e)
      {
      }
      protected virtual void StateHandler(object sender, PrinterMessageEventArgs e)
      {
      }
      protected virtual void StartCommand()
      {
      }
      protected virtual void StopCommand()
      {
         this.StopTimerSave();
      }
      /// <summary>
      /// Sets the flag to 1 and polls every 100 ms until no tick is running and a tick has raised
      /// the flag above 1. A tick normally comes within 100 ms, since the timer stays on between
      /// ticks. After 102 sleeps, about 10.2 seconds, it gives up and returns with the flag still
      /// at 1.
      /// </summary>
      private void StopTimerSave()
      {
         this._bfSignalTimerToStopp = 1;
         int sleeps = 0;
         do
         {
            Thread.Sleep(100);
            if (sleeps++ > 100)
            {
               return;
            }
         }
         while (this._InWorkTimer || this._bfSignalTimerToStopp <= 1);
      }
   }
}
