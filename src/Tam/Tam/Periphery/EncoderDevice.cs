using System;
using System.CodeDom.Compiler;
using Melbenex.TriaLink;
namespace Melbenex.Tam.Periphery
{
	partial class EncoderDevice {
    /// <summary>
    /// Tries to determine the architecture of the encoder periphery group.
    /// </summary>
    public EncoderArchitecture Architecture {
      // The result is cached after the first successful decision. A timeout is rethrown and leaves
      // nothing cached, so the next call probes again.
      get {
        if (!_encoderArchitecture.HasValue) {
          EncoderAnalogConfiguration value;
          try {
            value = AnalogConfiguration.ReadValue();
          } catch (TamException ex) when (!(ex is TimeoutException)) {
            // A device that rejects the split configuration register is treated as Full.
            _encoderArchitecture = EncoderArchitecture.Full;
            return _encoderArchitecture.Value;
          }

          // We cannot set the register Source back to EncoderSource.Mixed,
          // because old firmwares with EncoderSource.None have problems with
          // this register.
          // * PrimaryPeriphery.{psf, tpf} from 3.3.* until 4.3.*
          // * SecondaryPeripheryWithoutConversionStage.{psf, tpf} from 3.8.*
          if (value == default(EncoderAnalogConfiguration)) {
            // An all-zero register could be either layout. Writing EnDat and reading it back tells
            // them apart: a Full device keeps reading zero. On a split device this probe leaves
            // the source set to EnDat.
            value.Source = Melbenex.Tam.Periphery.EncoderSource.EnDat;
            AnalogConfiguration.WriteValue(value);
            value = AnalogConfiguration.ReadValue();
            if (value == default(EncoderAnalogConfiguration)) {
              _encoderArchitecture = EncoderArchitecture.Full;
            } else {
              _encoderArchitecture = EncoderArchitecture.DigitalAnalogSplit;
            }
          } else {
            _encoderArchitecture = EncoderArchitecture.DigitalAnalogSplit;
          }
        }
        return _encoderArchitecture.Value;
      }
    }

    private EncoderArchitecture? _encoderArchitecture = null;

    /// <summary>
    /// Sets the encoder source to a digital encoder read using the EnDAT protocol.
    /// </summary>
    public void SetToPositionControlModeUsingEndat(ushort positionShift) {
      // Split devices keep the existing bits of the configuration register and change only the
      // source and shift. Full devices get a direct write of the separate source register, and
      // positionShift is ignored.
      if (Architecture == EncoderArchitecture.DigitalAnalogSplit) {
        var value = AnalogConfiguration.ReadValue();
        value.Source = Melbenex.Tam.Periphery.EncoderSource.EnDat;
        value.PositionShift = positionShift;
        AnalogConfiguration.WriteValue(value);
      } else {
        EncoderSource.WriteValue(EncoderSourceFull.EnDatDigital);
      }

    }

    /// <summary>
    /// Sets the encoder source to the internal encoder, that is, 
    /// the analog signals A and B, or the digital signal A
    /// interpolated in the FPGA.
    /// </summary>
    public void SetToPositionControlModeUsingInternalEncoder() {
      if (Architecture == EncoderArchitecture.DigitalAnalogSplit) {
        var value = AnalogConfiguration.ReadValue();
        value.Source = Melbenex.Tam.Periphery.EncoderSource.Analog;
        // Any earlier EnDat shift is cleared when switching to the analog source.
        value.PositionShift = 0;
        AnalogConfiguration.WriteValue(value);
      } else {
        EncoderSource.WriteValue(EncoderSourceFull.Analog);
      }
    }

  }
}
