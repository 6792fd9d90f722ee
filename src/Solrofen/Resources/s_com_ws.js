// Shared by the pages: the page's web socket and the "key#:#value" lists of the server's messages.

// Opens the web socket on path with this page's own query (its su key), calls onopen once it is
// open and onmessage with each message's command and the rest after ":::".
function openSocket(path, onopen, onmessage) {
    var ws = new WebSocket("ws://" + location.host + path + location.search);
    ws.onopen = function () { onopen(ws); };
    ws.onmessage = function (e) {
        var i = e.data.indexOf(":::");
        onmessage(i < 0 ? e.data : e.data.substring(0, i), i < 0 ? "" : e.data.substring(i + 3));
    };
    return ws;
}

// "a#:#1" + sep + "b#:#2" gives { a: "1", b: "2" }.
function parsePairs(text, sep) {
    var pairs = {};
    text.split(sep).forEach(function (p) {
        var i = p.indexOf("#:#");
        if (i > 0) pairs[p.substring(0, i)] = p.substring(i + 3);
    });
    return pairs;
}
