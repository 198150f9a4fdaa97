// Stand-in for the scanner board (a SCANLAB RTC5/RTC6 scan head controller: a device, with its
// driver DLL), which is not available here. ScannerUnit is abstract and leaves every board command
// to a concrete class; this one is that class without a board: each command does nothing and
// reports success (NO_ERROR, not busy, zero positions). Its parameter file is real: the
// constructor and the Load/Save of ScannerUnit read and write it as they would with a board, so
// ScannerParamSettingUserCtrl (ScannerParameterDlg) works on it.

using System;

namespace ElteTo.Scanner
{
    public class ScannerUnitStandIn : ScannerUnit
    {
        /// <summary>
        /// fileName is the scanner parameter XML file; a missing one is created with defaults.
        /// </summary>
        public ScannerUnitStandIn(string fileName) : base(fileName)
        {
        }

        #region Board commands
        public override uint Open() { return NO_ERROR; }
        public override void Close() { }
        public override void Initialize() { }
        public override void JumpAbs(double x, double y, eFunctionType type = eFunctionType.COMMAND) { }
        public override void JumpAbs3D(double x, double y, double z, eFunctionType type = eFunctionType.COMMAND) { }
        public override void JumpRel(double x, double y, eFunctionType type = eFunctionType.COMMAND) { }
        public override void JumpRel3D(double x, double y, double z, eFunctionType type = eFunctionType.COMMAND) { }
        public override void JumpAbsZ(double z, eFunctionType type = eFunctionType.COMMAND) { }
        public override void JumpRelZ(double z, eFunctionType type = eFunctionType.COMMAND) { }
        public override void MarkAbs(double x, double y) { }
        public override void ArcAbs(double x, double y, double angle) { }
        public override void ArcRel(double x, double y, double angle) { }
        public override void MarkRel(double x, double y) { }
        public override void GetXYPos(out double x, out double y) { x = 0; y = 0; }
        public override void GetZPos(out double z) { z = 0; }
        public override void GetEncoder(out double encoderX, out double encoderY, bool rotateMode = false) { encoderX = 0; encoderY = 0; }
        public override uint GetMarkingInfo() { return 0; }
        public override uint GetStartStopInfo() { return 0; }
        public override void StoreEncoder(uint pos) { }
        public override void ReadEncoder(out double encoder0_0, out double encoder1_0, out double encoder0_1, out double encoder1_1, bool rotateMode = false) { encoder0_0 = 0; encoder1_0 = 0; encoder0_1 = 0; encoder1_1 = 0; }
        public override void WaitForEncoderX(double position) { }
        public override void WaitForEncoderY(double position) { }
        public override void WaitForEncoderRotateX(double angle) { }
        public override void WaitForEncoderRotateY(double angle) { }
        public override void WaitForEncoderRotateXMode(double angle, eEncoderWaitThroughMode mode) { }
        public override void WaitForEncoderRotateYMode(double angle, eEncoderWaitThroughMode mode) { }
        public override void WaitForEncoderXMode(double position, eEncoderWaitThroughMode mode) { }
        public override void WaitForEncoderYMode(double position, eEncoderWaitThroughMode mode) { }
        public override void WaitForEncoderMode(double position, uint encoderNo, eEncoderWaitThroughMode mode) { }
        public override void WaitForEncoderRange(double minX, double maxX, double minY, double maxY) { }
        public override void WaitForEncoderRotateRange(double minRotateX, double maxRotateX, double minRotateY, double maxRotateY) { }
        public override void SetFlyX(double encoderResolution = 0) { }
        public override void SetFlyY(double encoderResolution = 0) { }
        public override void SetFlyRotate(double encoderResolution) { }
        public override void SetFlyRotatePos(double encoderResolution) { }
        public override void SetRotateCenter(double posX, double posY, eFunctionType type = eFunctionType.COMMAND) { }
        public override void ActivateFlyXY(double encoderResolutionX, double encoderResolutionY) { }
        public override void ActivateFly1Axis(int axis, int mode, double scale, int offset) { }
        public override void Fly_Return(double posX, double posY) { }
        public override void ParkPosition(double posX, double posY, eParkType type = eParkType.VirtualImage) { }
        public override void ParkReturn(double posX, double posY, eParkType type = eParkType.VirtualImage) { }
        public override void InitFly2D(int offsetX = 0, int offsetY = 0) { }
        public override void SimulateEncoder(uint EncoderNo) { }
        public override void SetControlMode(uint mode) { }
        public override void SetLaesrDelay(int laserOnDelay, uint laserOffDelay) { }
        public override void SetScannerDelay(uint jumpDelay, uint markDelay, uint arcDelay) { }
        public override void SetJumpSpeedCtrl(double speed) { }
        public override void SetJumpSpeed(double speed) { }
        public override void SetMarkSpeed(double speed) { }
        public override void SetStartList(eListNo no) { }
        public override uint LoadList(eListNo no) { return NO_ERROR; }
        public override void SetEndList() { }
        public override void ExecuteList(eListNo no) { }
        public override void StartLoop() { }
        public override void QuitLoop() { }
        public override void AutoChange() { }
        public override bool GetBusyStatus() { return false; }
        public override void SelectCorrectionTable(int no) { }
        public override void StopExecution() { }
        public override uint GetRTCVersion() { return 0; }
        public override uint GetDLLVersion() { return 0; }
        public override void SetLaserTiming(uint halfPeriod, uint laser1PulseWidth, uint laser2PulseWidth) { }
        public override void SetStandby(uint periodHz, uint laserPulseWidthUs) { }
        public override void SetLaserMode(ScannerUnitParam.eLaserMode mode) { }
        public override void SetLaserControl(uint mode) { }
        public override void SetFirstPulseKiller(uint width) { }
        public override void LaserSignalOn() { }
        public override void LaserSignalOff() { }
        public override void LaserOnList(double interval) { }
        public override void SetAngle(double angle, uint atOnce = 1, eFunctionType type = eFunctionType.COMMAND) { }
        public override void SetOffset(double offsetX, double offsetY, uint atOnce = 1, eFunctionType type = eFunctionType.COMMAND) { }
        public override void DisableLaser() { }
        public override void EnableLaser() { }
        public override void WriteDA(uint portNo, float value, eFunctionType type = eFunctionType.COMMAND) { }
        public override void SetVectorControl(uint portNo, uint value) { }
        public override void ParaMarkAbs(double x, double y, float powerValue) { }
        public override void ParaMarkRel(double x, double y, float powerValue) { }
        public override void ParaJumpAbs(double x, double y, float powerValue) { }
        public override void ParaJumpRel(double x, double y, float powerValue) { }
        public override void ParaLaserOnPulsesList(double period, uint pulses, float powerValue) { }
        public override void StopTrigger() { }
        public override void SetTrigger(uint period, ScannerUnitParam.eRecordSignal signal1, ScannerUnitParam.eRecordSignal signal2) { }
        public override void SetTrigger(uint period, ScannerUnitParam.eRecordSignal signal1, ScannerUnitParam.eRecordSignal signal2, ScannerUnitParam.eRecordSignal signal3, ScannerUnitParam.eRecordSignal signal4) { }
        public override void Measurement_status(out uint busy, out uint pos) { busy = 0; pos = 0; }
        public override uint ReadStatus() { return 0; }
        /// <summary>
        /// A real board fills data with recorded samples. Here data gets number entries, all zero,
        /// so indexing up to number - 1 still works.
        /// </summary>
        public override void GetWaveForm(uint channel, uint number, out Int32[] data) { data = new Int32[number]; }
        public override void SetWobbelMode(bool wobbelEnable, double tansversal, double longitudinal, double frequency, Int32 mode) { }
        public override void SetWobbelDirection(Int32 dX, Int32 dY) { }
        public override void SetWobbelVector(double tansversal, double longitudinal, uint period, float power) { }
        public override void ConfigLaserSignal(ScannerUnitParam.eLaserSignal pin2, ScannerUnitParam.eLaserSignal pin1, ScannerUnitParam.eLaserSignal pin9) { }
        public override void LongDelay(uint delay) { }
        public override void SetEthernetConfigLinkLoss(ScannerUnitParam.eEthConfigLinkLossMode mode) { }
        /// <summary>
        /// The zero errorCode and the return value of 0 report a working connection on every call,
        /// whatever a real board would report.
        /// </summary>
        public override int CheckEthernetConnection(out uint errorCode) { errorCode = NO_ERROR; return 0; }
        public override void SaveAndRestartTimer() { }
        public override double GetTime() { return 0; }
        #endregion
    }
}
