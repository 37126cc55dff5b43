// The console help box of 089 (SipOptionsPingSensor.MessageBox, linked in by the csproj) serves 001 too.
global using SipOptionsPingSensor;
