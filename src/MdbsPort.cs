/*
 * Queues Modbus requests and exchanges them one at a time over a serial port on a background
 * thread, using RTU or ASCII framing. Send enqueues a request and wakes the worker. Work dequeues
 * it and calls Exchange, which writes the frame, reads and checks the reply, and copies the
 * payload into the request's answer buffer. Results and status text are raised as events through
 * the SynchronizationContext captured when the port object is built. Open must run before Send,
 * and Close answers any still-queued request with NotError false.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TTR01U21 {
  public class MdbsMessEventArg: System.EventArgs {
    public string Message { get; set; }
    public MdbsMessEventArg(string message)
    {
      Message=message;
    }
  }
  // запрос к модулю
  public class MdbsRequest {
    // полезная информация
    private byte[] _buffRequest;
    public byte[]     BuffRequest {
      get { return _buffRequest; }
    }
    // полезная информация
    private byte[] _buffAnswer;
    public byte[]     BuffAnswer {
      get { return _buffAnswer; }
    }
    // количество байт для отправки в порт
    public int        BytesToSend { get; set; }
    // количество байт для чтения из порта
    public int        BytesToRead { get; set; }
    // массив размеров ответов
    public int[]      RecordsBytes { get; set; }
    // произвольное число - маркер для определения запроса
    public int        Tag { get; set; }
    // адрес устройства
    public int        ModbusAddr { get; set; }
    // функция Modbus
    public MdbsFunc   ModbusFunc { get; set; }
    /// <summary>
    /// Set by Work after the exchange; it is true only when Exchange returned null, and Send resets
    /// it to false on every enqueue.
    /// </summary>
    public bool       NotError { get; set; }

    /// <summary>
    /// Both buffers hold 256 bytes; only the address and function bytes are filled here, so the
    /// caller must write the rest of the request and set BytesToSend.
    /// </summary>
    public MdbsRequest (
      int tag,
      int addr, 
      MdbsFunc func)
    {
      Tag=tag;
      ModbusAddr=addr;
      ModbusFunc=func;
      _buffRequest=new byte[256];
      _buffAnswer=new byte[256];
      _buffRequest[0]=(byte)(addr);
      _buffRequest[1]=(byte)(func);
      NotError=false;
    }
  }

  public class MdbsCtrlEventsArg: System.EventArgs {
    public int Tag { get; set; }
    public object AnswerObject { get; set; }
    public bool NotError { get; set; }
    public MdbsCtrlEventsArg(bool notError, int tag, object answer)
    {
      NotError=notError;
      Tag=tag;
      AnswerObject=answer;
    }
  }

  // функции Modbus
  public enum MdbsFunc: byte {
    ReadHoldingRegisters=0x03,   // чтение регистров
    WriteSingleRegister=0x06,    // запись регистра
    WriteMultipleRegisters=0x10, // запись группы регистров
    ReadFileRecord=0x14          // чтение записей архива
  }

  // порт Modbus: очередь запросов к модулю через последовательный порт
  public class MdbsPort {
    public event EventHandler<MdbsCtrlEventsArg> MdbsCtrlEvent;
    public event EventHandler<MdbsMessEventArg> MdbsMessEvent;
    private readonly SerialPort port=new SerialPort();
    private readonly Queue<MdbsRequest> queue=new Queue<MdbsRequest>();
    /// <summary>
    /// If the object is built on a UI thread, events are later posted back to that thread; with no
    /// context they run on the caller's thread.
    /// </summary>
    private readonly SynchronizationContext context=SynchronizationContext.Current;
    private Thread thread;
    private bool ascii;
    /// <summary>
    /// Is 1 while the worker holds a dequeued request, so Count includes the exchange in progress.
    /// </summary>
    private int busy;

    public bool IsOpen {
      get { return port.IsOpen; }
    }
    // количество запросов в очереди и в работе
    public int Count {
      get { lock (queue) return queue.Count+busy; }
    }

    // открыть порт по настройкам Mdbs*
    public bool Open ()
    {
      // Stops any earlier worker and drains its queue before the port is reconfigured.
      Close();
      Properties.Settings set=Properties.Settings.Default;
      try {
        port.PortName=set.MdbsPort;
        port.BaudRate=set.MdbsBode;
        port.DataBits=8;
        port.Parity=Parity.None;
        port.StopBits=set.MdbsStop==2 ? StopBits.Two : StopBits.One;
        port.Open();
      }
      catch (Exception ex) {
        Message("Порт "+set.MdbsPort+" не открыт: "+ex.Message);
        return false;
      }
      ascii=set.MdbsMode==1;
      thread=new Thread(Work) { IsBackground=true };
      // The setting is multiplied by 1000 and passed as the millisecond deadline for each
      // exchange.
      thread.Start(set.MdbsTout*1000);
      Message(String.Format("Порт {0} открыт: {1} бит/сек, {2}, адрес {3}",
        set.MdbsPort, set.MdbsBode, CommCtrl.ModeToString(set.MdbsMode), set.MdbsAddr));
      return true;
    }

    // закрыть порт, запросы в очереди отвечают ошибкой
    public void Close ()
    {
      Thread t=thread;
      // Clearing the field before pulsing makes the worker's wait loop see null and return. Join
      // then waits for an exchange in progress to finish before the port closes.
      thread=null;
      lock (queue) Monitor.PulseAll(queue);
      if (t!=null) t.Join();
      if (port.IsOpen) {
        port.Close();
        Message("Порт закрыт");
      }
      lock (queue) {
        while (queue.Count>0) Answer(queue.Dequeue());
      }
    }

    // поставить запрос в очередь
    public void Send (MdbsRequest request)
    {
      lock (queue) {
        request.NotError=false;
        queue.Enqueue(request);
        Monitor.Pulse(queue);
      }
      // With no worker, Close immediately answers the request just queued, which still has
      // NotError false.
      if (thread==null) {
        Message("Порт не открыт");
        Close();
      }
    }

    private void Work (object tout)
    {
      while (true) {
        MdbsRequest request;
        lock (queue) {
          while (queue.Count==0&&thread!=null) Monitor.Wait(queue);
          // The worker leaves even if requests remain, and Close then answers them.
          if (thread==null) return;
          request=queue.Dequeue();
          busy=1;
        }
        string error=null;
        try {
          error=Exchange(request, (int)tout);
        }
        catch (TimeoutException) {
          error="модуль не отвечает";
        }
        catch (Exception ex) {
          error=ex.Message;
        }
        request.NotError=error==null;
        if (error!=null) Message("Ошибка обмена: "+error);
        Answer(request);
        lock (queue) busy=0;
      }
    }

    private void Answer (MdbsRequest request)
    {
      MdbsCtrlEventsArg arg=new MdbsCtrlEventsArg(request.NotError, request.Tag, request);
      Raise(() => { if (MdbsCtrlEvent!=null) MdbsCtrlEvent(this, arg); });
    }

    private void Message (string text)
    {
      MdbsMessEventArg arg=new MdbsMessEventArg(text);
      Raise(() => { if (MdbsMessEvent!=null) MdbsMessEvent(this, arg); });
    }

    private void Raise (Action action)
    {
      // Post is asynchronous, so the worker does not wait for handlers.
      if (context!=null) context.Post(_ => action(), null);
      else action();
    }

    // один обмен: запрос, ответ, проверка; null - без ошибок
    private string Exchange (MdbsRequest req, int tout)
    {
      // Only the first BytesToSend bytes are framed and checksummed.
      byte[] frame=new byte[req.BytesToSend];
      Array.Copy(req.BuffRequest, frame, frame.Length);
      port.DiscardInBuffer();
      if (ascii) {
        // For bytes 01 03 the LRC is -(1+3)=0xFC, so the line sent is ":0103FC" followed by CR LF.
        string s=":"+ToHex(frame, frame.Length)+Lrc(frame, frame.Length).ToString("X2")+"\r\n";
        port.Write(s);
      }
      else {
        int crc=Crc16(frame, frame.Length);
        port.Write(frame, 0, frame.Length);
        // The CRC is sent low byte first.
        port.Write(new byte[] { (byte)crc, (byte)(crc>>8) }, 0, 2);
      }
      // One deadline covers the whole reply, not each byte.
      DateTime end=DateTime.Now.AddMilliseconds(tout);
      byte[] ans=ascii ? ReadAscii(end) : ReadRtu(end);
      if (ans==null) return "неверный кадр ответа";
      if (ans[0]!=req.BuffRequest[0]) return "ответ другого адреса";
      // An exception reply echoes the function with its high bit set and carries the exception
      // code in byte 2.
      if (ans[1]==(req.BuffRequest[1]|0x80)) return "исключение Modbus "+ans[2];
      if (ans[1]!=req.BuffRequest[1]) return "ответ другой функции";
      switch (req.ModbusFunc) {
        case MdbsFunc.ReadHoldingRegisters:
          // For two registers, BytesToRead is 4 and the frame is the address, function, count and
          // 4 data bytes, 7 bytes in all.
          if (ans[2]!=req.BytesToRead||ans.Length!=3+ans[2]) return "неверная длина ответа";
          Array.Copy(ans, 3, req.BuffAnswer, 0, ans[2]);
          break;
        case MdbsFunc.ReadFileRecord:
          // Each sub-record is a length byte equal to data bytes plus 1, the reference type 6,
          // then the data. With RecordsBytes {4}, ans[3]=5, ans[4]=6, the data is at 5..8, a ends
          // at 9, and ans[2] must be 6.
          int a=3, n=0;
          foreach (int len in req.RecordsBytes) {
            if (a+2+len>ans.Length||ans[a]!=len+1||ans[a+1]!=6) return "неверная длина записи";
            Array.Copy(ans, a+2, req.BuffAnswer, n, len);
            a+=2+len;
            n+=len;
          }
          if (a!=ans.Length||ans[2]!=a-3) return "неверная длина ответа";
          break;
        default:
          // Both write functions echo bytes 2..5 of the request, so the reply must match them
          // exactly.
          if (ans.Length!=6) return "неверная длина ответа";
          for (int i=2; i<6; i++)
            if (ans[i]!=req.BuffRequest[i]) return "неверное подтверждение записи";
          break;
      }
      return null;
    }

    private int ReadByte (DateTime end)
    {
      // When the deadline has passed, TimeoutException is thrown and Work turns it into the
      // no-response message.
      int ms=(int)(end-DateTime.Now).TotalMilliseconds;
      if (ms<=0) throw new TimeoutException();
      port.ReadTimeout=ms;
      return port.ReadByte();
    }

    // кадр RTU без CRC или null
    private byte[] ReadRtu (DateTime end)
    {
      List<byte> b=new List<byte>();
      // Five bytes cover an exception frame (address, function, code, CRC). Otherwise, after three
      // bytes the length becomes 5 plus the byte count for reads, so a count of 4 gives 9, or 8
      // for write echoes.
      int need=5;
      while (b.Count<need) {
        b.Add((byte)ReadByte(end));
        if (b.Count==3&&(b[1]&0x80)==0)
          need=(b[1]==(byte)MdbsFunc.ReadHoldingRegisters||b[1]==(byte)MdbsFunc.ReadFileRecord) ? 5+b[2] : 8;
      }
      byte[] f=b.ToArray();
      int crc=Crc16(f, f.Length-2);
      // The CRC is compared low byte first, as it was sent.
      if (f[f.Length-2]!=(byte)crc||f[f.Length-1]!=(byte)(crc>>8)) return null;
      Array.Resize(ref f, f.Length-2);
      return f;
    }

    // кадр ASCII без LRC или null
    private byte[] ReadAscii (DateTime end)
    {
      StringBuilder sb=new StringBuilder();
      // Bytes before the ':' start marker are skipped, then characters are collected up to LF.
      while (ReadByte(end)!=':') { }
      for (int c=ReadByte(end); c!='\n'; c=ReadByte(end)) sb.Append((char)c);
      string s=sb.ToString().TrimEnd('\r');
      // At least four bytes (address, function, one data byte, LRC) as hex pairs.
      if (s.Length<8||s.Length%2!=0) return null;
      byte[] f=new byte[s.Length/2];
      try {
        for (int i=0; i<f.Length; i++) f[i]=Convert.ToByte(s.Substring(2*i, 2), 16);
      }
      catch (FormatException) {
        return null;
      }
      // The last decoded byte is the LRC of all the bytes before it.
      if (Lrc(f, f.Length-1)!=f[f.Length-1]) return null;
      Array.Resize(ref f, f.Length-1);
      return f;
    }

    private static string ToHex (byte[] bb, int n)
    {
      StringBuilder sb=new StringBuilder();
      for (int i=0; i<n; i++) sb.Append(bb[i].ToString("X2"));
      return sb.ToString();
    }

    // контрольная сумма RTU: CRC-16 (полином 0xA001)
    internal static int Crc16 (byte[] bb, int n)
    {
      // Starts at 0xFFFF and shifts right, XORing in 0xA001 whenever the dropped bit is 1.
      int crc=0xFFFF;
      for (int i=0; i<n; i++) {
        crc^=bb[i];
        for (int j=0; j<8; j++) crc=(crc&1)!=0 ? (crc>>1)^0xA001 : crc>>1;
      }
      return crc;
    }

    // контрольная сумма ASCII: LRC
    internal static byte Lrc (byte[] bb, int n)
    {
      int s=0;
      for (int i=0; i<n; i++) s+=bb[i];
      // This is the negated byte sum truncated to 8 bits, so bytes 01 03 00 00 00 01 sum to 5 and
      // give 0xFB.
      return (byte)(-s);
    }
  }
}
