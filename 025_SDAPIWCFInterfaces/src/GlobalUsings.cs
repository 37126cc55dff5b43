// The data contracts that moved from this part to 020 keep their names there.
global using SnapDrive.Pelnetia.Interfaces;
