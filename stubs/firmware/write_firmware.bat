# Stand-in for a model's write_firmware.bat (the Windows batch file that writes the machine's firmware through the USB
# cable): it prints the writer's progress lines, "Writing (NN%)", that frmConfig's Firmware tab reads. No device is
# flashed. The model is the name of the folder it runs in (firmware/<model>); it fails, as the writer does, when no USB
# serial port is there.
model=$(basename "$PWD")
port=$(ls /dev/ttyUSB* 2>/dev/null | head -n 1)
if [ -z "$port" ]; then
    echo "A fatal error occurred: nenhuma porta USB encontrada para gravar a Due $model." >&2
    exit 2
fi
echo "Gravando o firmware da Due $model pela porta $port (stand-in: nada é gravado)..."
for percent in 0 10 20 30 40 50 60 70 80 90 100; do
    echo "Writing ($percent%)"
    sleep 0.3
done
echo "Hash of data verified."
