using System;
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
    public bool       NotError { get; set; }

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

}
