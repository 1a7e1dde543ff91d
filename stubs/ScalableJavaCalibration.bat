#!/bin/sh
# Stand-in for the calibration tool's script (release/ScalableJavaCalibration.bat): it calibrates
# nothing; it appends its arguments to ../DEI/Calibration.log and writes its result, the line
# "All is Good", to ../DEI/LastErrorMessage, where the Controller reads it.
dei="$(dirname "$0")/../DEI"
echo "$*" >> "$dei/Calibration.log"
echo "All is Good" > "$dei/LastErrorMessage"
