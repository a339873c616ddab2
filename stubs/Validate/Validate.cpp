// Stand-in for Validate.dll, the licence validator that the setup's ValidateForm (ConfigInstall)
// calls. The real validator cannot be had here, so this one refuses every serial number and key code:
// Next stays disabled and IsValidated stays false.
extern "C" int ValidateSerial(const char* szSerialNum, const char* szInstallKey)
{
    return 0;
}
