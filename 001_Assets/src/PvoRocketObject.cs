// A ship's on-board launcher (ShipObject) is the anti-air turret that the mission's own launchers are
// (CustomPvoRocketObject: same Init, SetPvoType, Priority, visibility and attack angles): one class
// under both names.
global using PvoRocketObject = CustomPvoRocketObject;
