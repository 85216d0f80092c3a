# Sourced by test.sh and start.sh: starts the stand-in music server (stubs/MusicServer) on
# localhost:18080 unless one already answers there, and stops it when the calling script exits.
if ! curl -s -o /dev/null http://localhost:18080/update/latest; then
    mono stubs/MusicServer/bin/Debug/net48/MusicServer.exe > /tmp/MusicServer.log 2>&1 &
    server_pid=$!
    trap 'kill $server_pid' EXIT
    for _ in $(seq 50); do
        curl -s -o /dev/null http://localhost:18080/update/latest && break
        sleep 0.2
    done
fi
