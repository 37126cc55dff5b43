// The data contracts that issue 13 moved from this part to 020 keep their names there.
global using SnapDrive.Pelnetia.Interfaces;
