<!DOCTYPE html>
<html>
<head><title>Prices</title></head>
<body>
<p><a href="/">Home</a> | <a href="/training.html">Training</a> | <a href="/prices.html">Prices</a> | <a href="/about.html">About</a> | <a href="/contactus.html">Contact us</a></p>
<h1>Prices</h1>
<p>What our courses cost.</p>
</body>
</html>
